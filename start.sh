#!/usr/bin/env bash
# Starts the program: builds it when needed, then runs it under Mono (under Xvfb without a display).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
bash db/up.sh
dotnet build DANZNEH/DANZNEH.csproj -nologo -v:q -clp:NoSummary >/dev/null
run=(mono DANZNEH/bin/Debug/DANZNEH.exe "$@")
command -v xvfb-run >/dev/null && [ -z "${DISPLAY:-}" ] && run=(xvfb-run -a "${run[@]}")
exec "${run[@]}"
