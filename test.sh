#!/usr/bin/env bash
# Builds the solution and runs every test under Mono; ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
# fewer collections: Mono's finalizer thread frees fonts in libgdiplus while the windows draw, which now and then aborts the run (double free)
export MONO_GC_PARAMS=nursery-size=256m
bash db/up.sh || { echo "0 passed, 1 failed"; exit 1; }
dotnet build DANZNEH.sln -nologo -v:q -clp:NoSummary || { echo "0 passed, 1 failed"; exit 1; }
log=$(mktemp)
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
run=(timeout 1500 mono "$runner" tests/bin/Debug/tests.dll -noappdomain)
command -v xvfb-run >/dev/null && [ -z "${DISPLAY:-}" ] && run=(xvfb-run -a "${run[@]}")
"${run[@]}" | tee "$log"
rc=${PIPESTATUS[0]}
line=$(grep -E "Total: [0-9]+" "$log" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line"); errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line"); skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
[ -z "$line" ] && { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
[ $((failed + errors)) -gt 0 ] && exit 1
exit $rc
