/*
 * Builds an OLE METAFILEPICT handle that shows a file's icon with a label, for displaying an
 * object as an icon.
 */
using System.Runtime.InteropServices;

namespace Classmate_Ole
{
	public static unsafe class MetaPictFunctions
	{
		[DllImport("ole32.dll", CharSet = CharSet.Unicode)] private static extern void* OleGetIconOfFile(string lpszPath, bool fUseFileAsLabel);
		[DllImport("ole32.dll", CharSet = CharSet.Unicode)] private static extern void* OleMetafilePictFromIconAndLabel(void* hIcon, string lpszLabel, string lpszSourceFile, uint iIconIndex);
		[DllImport("shell32.dll", CharSet = CharSet.Unicode)] private static extern void* ExtractAssociatedIcon(void* hInst, System.Text.StringBuilder lpIconPath, ushort* lpiIcon);

		/// <summary>The icon of a file with a label, as a METAFILEPICT handle (freed with OleUIMetafilePictIconFree).</summary>
		public static void* CreateMetaPictofFile(string cFile, string cLabel, bool lEmbed)
		{
			// When the label is the file name itself, OLE builds both the icon and the label from
			// the file in one call.
			if (cLabel == cFile)
			{
				return OleGetIconOfFile(cFile, true);
			}
			ushort nIcon = 0;
			// ExtractAssociatedIcon may rewrite the path buffer, which is why a StringBuilder with
			// room for 260 characters is passed. It writes the index of the icon it used into
			// nIcon, and that index is then recorded in the metafile as the icon's source index.
			void* hIcon = ExtractAssociatedIcon(null, new System.Text.StringBuilder(cFile, 260), &nIcon);
			return OleMetafilePictFromIconAndLabel(hIcon, cLabel, cFile, nIcon);
		}
	}
}
