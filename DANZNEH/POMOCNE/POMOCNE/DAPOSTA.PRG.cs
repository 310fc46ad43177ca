/*
 * Writes outgoing mail records into the POSTA and POSTA_PRI tables of the database named by
 * G_POSTA_DATABAZA, and deletes them again, over the shared connection spojenie. DaP_POSTA drives
 * the write. It takes two server-timestamp keys from DaP_ID and reserves a number through DaP_ACIS
 * under "PTO". It then inserts the main row with DaP_ZAPPOSTA and the recipient row with
 * DaP_ZAPPOSTA_PRI, and returns the reserved number. DaP_Vymaz undoes this: it finds the row by
 * that number, deletes both rows by their shared id, commits and releases the number. SQL is built
 * as text, with string values passed through EscapeSql and missing arguments read as NIL through
 * ArgAt.
 */
using System.Collections;
using System.Diagnostics;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using VO;
using static Global.Functions;
using static UTILDZN.Functions;
namespace POMOCNE
{
	public static partial class Functions
	{

        //============================================================
        /// <summary>
        /// Funkcia urcena na ziskanie udaja timestamp
        /// kedze vo VO nie je nativna funkcia
        /// </summary>
        //============================================================
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public static __Usual DaP_ID(params __Usual[] args)
		{
			// Builds a key from the SQL Server clock. The current timestamp is read as text in
			// style 113, then read again in a loop until the text differs from that first read, so
			// the returned value did not exist when the call began. Query errors are shown, but
			// processing goes on.
			string cStmp = "";
			SQLSelect cmd;
			cmd = new SQLSelect("Select stmp=convert(varchar(24),current_timestamp," + "113" + ")", spojenie);
			cmd.Execute();
			if (!IsNil(cmd.Status))
			{
				ShowError(cmd.ErrInfo);
			}
			cStmp = (string)cmd.FIELDGET(new __Symbol("STMP"));
			cmd.Close();
			// A timestamp ending in "00.00.000" only raises a warning box; it is still used as the
			// base value for the loop below.
			if (Right(cStmp, 9) == "00.00.000")
			{
				new ErrorBox(__Usual._NIL, "Pozor, vadny timestamp " + cStmp).Show();
			}
			// Runs one query per pass with no delay or limit, so it ends only when the server
			// returns a changed timestamp.
			while (true)
			{
				cmd = new SQLSelect("Select stmp=convert(varchar(24),current_timestamp," + "113" + ")", spojenie);
				cmd.Execute();
				if (!IsNil(cmd.Status))
				{
					ShowError(cmd.ErrInfo);
				}
				if (cmd.FIELDGET(new __Symbol("STMP")) != cStmp)
				{
					__Usual result = cmd.FIELDGET(new __Symbol("STMP"));
					cmd.Close();
					return result;
				}
				cmd.Close();
			}
		}


        /// <summary>
        /// Odoslanie dopisu
        /// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "PRI_TYPp", "PRI_CISLOp", "PRI_MENOp", "PRI_ULICAp", "PRI_MESTOp", "ODO_DATUMp", "DRUHp" })]
		public static __Usual DaP_POSTA(params __Usual[] args)
		{
			// Arguments are positional; any that are not passed come back as NIL from ArgAt.
			__Usual PRI_TYPp = ArgAt(args, 0);
			__Usual PRI_CISLOp = ArgAt(args, 1);
			__Usual PRI_MENOp = ArgAt(args, 2);
			__Usual PRI_ULICAp = ArgAt(args, 3);
			__Usual PRI_MESTOp = ArgAt(args, 4);
			__Usual ODO_DATUMp = ArgAt(args, 5);
			__Usual DRUHp = ArgAt(args, 6);
			/************************/
			string POSTA1, POSTA2, CIS_PD, CIS_C;
			string TYPp, MENOp, SUMAp;
			/*************************/
			CIS_PD = Str(PRI_CISLOp, 10, 0);
			// Sender type, name and fee are fixed here. The fee text is turned into a number with
			// Val when passed as ZAS_SUMA, so "29.00" becomes 29.
			TYPp = "DVR";
			MENOp = "Mesto Zaltafen";
			SUMAp = "29.00";
			/***********************
			* vygenerovat unikatny kluc pre POSTA
			***********************/
			POSTA1 = (string)DaP_ID();
			POSTA2 = (string)DaP_ID();
			__Usual uCis = DaP_ACIS("PTO");
			if (IsNil(uCis))
			{
				return "";
			}
			// The number reserved by the single DaP_ACIS call above is the one written and
			// returned.
			CIS_C = (string)uCis;
			// DaP_ZAPPOSTA returns NIL on success, so any other value means the insert failed. The
			// reserved number is then given back with DaP_ACISUVOLNI before an empty string is
			// returned. The positional values make this row TYP "D", SMER "O" and ODO_TYP "Z".
			if (!IsNil(DaP_ZAPPOSTA(POSTA1, "D", "O", "Z", " ", MENOp, " ", " ", ODO_DATUMp, CIS_C, DRUHp,
				" ", "  /  /  ", "V", " ", " ",
				" ", " ",
				TYPp, 0, Val(SUMAp))))
			{
				DaP_ACISUVOLNI("PTO", CIS_C);
				return "";
			}
			// The result here is not checked. DaP_ZAPPOSTA_PRI returns NIL whether or not it
			// succeeds, so the number is returned even if only the POSTA row was written.
			DaP_ZAPPOSTA_PRI(POSTA1, POSTA2,
				PRI_TYPp,
				Str(PRI_CISLOp, 10, 0),
				PRI_MENOp, PRI_ULICAp, PRI_MESTOp,
				ODO_DATUMp, "  /  /  ", " ", "  /  /  ", "V", " ", " ", " ");

			return CIS_C;
		}

        /// <summary>
        /// Vymaz zapisu pred odoslanim
        /// </summary>
		public static __Usual DaP_Vymaz(string CIS_PDp, string rok)
		{
			/**************************/
			SQLSelect cmd1;
			// Removes one outgoing record by its number. It finds the POSTA id, deletes the POSTA
			// and POSTA_PRI rows with that id, commits, then releases the number. It returns true
			// only when every step succeeds; any failure shows a message and returns false,
			// skipping the later steps.
			SQLStatement qcmd;
			string cStmt, cSel, cStmp;
			/*************************/
			cSel = "select id from " + G_POSTA_DATABAZA + ".DBO.POSTA where rtrim(ltrim(CIS_PD))='" + EscapeSql(AllTrim(CIS_PDp)) + "' and TYP='D' and odo_datum like '%" + EscapeSql(AllTrim(rok)) + "'";
			cmd1 = new SQLSelect(cSel, spojenie);
			cmd1.Execute();
			if (!IsNil(cmd1.Status))
			{
				ShowError(cmd1.ErrInfo);
				OZT(cSel);
				return false;
			}
			// An empty id means no row matched.
			if (cmd1.FIELDGET(FormFieldSymbols.RecordId) == "")
			{
				OZT("V Pošte nenašiel záznam č. " + AllTrim(CIS_PDp) + " na vymazanie.");
				cmd1.Close();
				return false;
			}
			cStmp = (string)cmd1.FIELDGET(FormFieldSymbols.RecordId);
			cmd1.Close();
			cStmt = "DELETE FROM " + G_POSTA_DATABAZA + ".DBO.POSTA where id='" + EscapeSql(AllTrim(cStmp)) + "'";
			qcmd = new SQLStatement(cStmt, spojenie);
			qcmd.Execute();
			if (!IsNil(qcmd.Status))
			{
				ShowError(qcmd.ErrInfo);
				new ErrorBox(__Usual._NIL, cStmt).Show();
				return false;
			}
			// POSTA_PRI rows written by DaP_POSTA carry the same id as their POSTA row, so one id
			// clears both.
			cStmt = "DELETE FROM " + G_POSTA_DATABAZA + ".DBO.POSTA_PRI where id='" + EscapeSql(AllTrim(cStmp)) + "'";
			qcmd = new SQLStatement(cStmt, spojenie);
			qcmd.Execute();
			if (!IsNil(qcmd.Status))
			{
				ShowError(qcmd.ErrInfo);
				Send(qcmd.Connection, "Rollback");
				new ErrorBox(__Usual._NIL, cStmt).Show();
				return false;
			}
			// The commit is sent only after both deletes succeed; a failed second delete sends a
			// rollback instead.
			Send(qcmd.Connection, "Commit");
			if (!IsNil(qcmd.Status))
			{
				ShowError(qcmd.ErrInfo);
				return false;
			}
			qcmd.FreeStmt(1);
			// The number is released only after the commit, so a failed delete keeps it reserved.
			if (!DaP_ACISUVOLNI("PTO", CIS_PDp))
			{
				OZT("V Pošte neuvolnil číslo " + AllTrim(CIS_PDp) + " z ACIS.");
				return false;
			}
			return true;
		}

        /// <summary>
        /// Vlastny zapis do POSTA
        /// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "IDp", "TYPp", "SMERp", "ODO_TYPp", "ODO_CISLOp", "ODO_MENOp", "ODO_ULICAp", "ODO_MESTOp", "ODO_DATUMp", "CIS_PDp", "DRUHp", "CIS_AAp", "TER_VYBp", "STAVDOKp", "TEXT_KORp", "ORIGINALp", "MIESTOp", "PRILOHYp", "ZAS_TYPp", "ZAS_HMOTp", "ZAS_SUMAp" })]
		public static __Usual DaP_ZAPPOSTA(params __Usual[] args)
		{
			__Usual ID = ArgAt(args, 0);
			__Usual TYP = ArgAt(args, 1);
			__Usual SMER = ArgAt(args, 2);
			__Usual ODO_TYP = ArgAt(args, 3);
			__Usual ODO_CISLO = ArgAt(args, 4);
			__Usual ODO_MENO = ArgAt(args, 5);
			__Usual ODO_ULICA = ArgAt(args, 6);
			__Usual ODO_MESTO = ArgAt(args, 7);
			__Usual ODO_DATUM = ArgAt(args, 8);
			__Usual CIS_PD = ArgAt(args, 9);
			__Usual DRUH = ArgAt(args, 10);
			__Usual CIS_AA = ArgAt(args, 11);
			__Usual TER_VYB = ArgAt(args, 12);
			__Usual STAVDOK = ArgAt(args, 13);
			__Usual TEXT_KOR = ArgAt(args, 14);
			__Usual ORIGINAL = ArgAt(args, 15);
			__Usual MIESTO = ArgAt(args, 16);
			__Usual PRILOHY = ArgAt(args, 17);
			__Usual ZAS_TYP = ArgAt(args, 18);
			__Usual ZAS_HMOTA = ArgAt(args, 19);
			__Usual ZAS_SUMA = ArgAt(args, 20);
			/************************/
			string cStmt;
			SQLStatement qcmd;
			// Empty or missing values get defaults so every column receives a value. ZAS_SUMA
			// defaults to a float with two decimals and ZAS_HMOTA to 0.
			if (Empty(ZAS_SUMA))
			{
				ZAS_SUMA = new __Float(0d, 0, 2);
			}

			if (Empty(ZAS_HMOTA))
			{
				ZAS_HMOTA = 0;
			}

			if (Empty(ZAS_TYP))
			{
				ZAS_TYP = " ";
			}

			if (Empty(DRUH))
			{
				DRUH = " ";
			}

			if (Empty(TEXT_KOR))
			{
				TEXT_KOR = " ";
			}

			// VALUES without a column list is positional, so the 21 arguments must stay in the
			// table's column order. Text fields go in quotes; TEXT_KOR and PRILOHY are also
			// trimmed.
			cStmt = (string)("INSERT INTO " + G_POSTA_DATABAZA + ".DBO.POSTA VALUES ('" + EscapeSql(ID) + "','" + EscapeSql(TYP) + "','" + EscapeSql(SMER) + "','" + EscapeSql(ODO_TYP) + "','" + EscapeSql(ODO_CISLO) + "','" + EscapeSql(ODO_MENO) + "','" + EscapeSql(ODO_ULICA) + "','" + EscapeSql(ODO_MESTO) + "','" + EscapeSql(ODO_DATUM) + "','" + EscapeSql(CIS_PD) + "','" + EscapeSql(DRUH) + "','" + EscapeSql(CIS_AA) + "','" + EscapeSql(TER_VYB) + "','" + EscapeSql(STAVDOK) + "','" + EscapeSql(AllTrim((string)TEXT_KOR)) + "','" + EscapeSql(ORIGINAL) + "','" + EscapeSql(MIESTO) + "','" + EscapeSql(AllTrim((string)PRILOHY)) + "','" + EscapeSql(ZAS_TYP) + "',");
			// Weight and amount are written unquoted as numbers. StrTran turns a decimal comma
			// into a point, so "29,00" becomes "29.00".
			cStmt = cStmt + AllTrim(Str(ZAS_HMOTA)) + ",";
			cStmt = cStmt + (string)StrTran(AllTrim(Str(ZAS_SUMA)), ",", ".") + ")";
			qcmd = new SQLStatement(cStmt, spojenie);
			qcmd.Execute();
			// A failed insert is shown with its statement and the function returns false instead
			// of NIL.
			if (!IsNil(qcmd.Status))
			{
				ShowError(qcmd.ErrInfo);
				new ErrorBox(__Usual._NIL, cStmt).Show();
				qcmd.FreeStmt(1);
				return false;
			}
			qcmd.FreeStmt(1);
			return __Usual._NIL;
		}

        /// <summary>
        /// Vlastny zapis do POSTA_PRI
        /// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "IDp", "IDvlp", "PRI_TYPp", "PRI_CISLOp", "PRI_MENOp", "PRI_ULICAp", "PRI_MESTOp", "DAT_VZNIKUp", "TER_PREVZp", "SPO_VYBp", "TER_VYBSp", "STAVp", "POZNp", "PRESUNUTE_ODp", "POSLEDNYp" })]
		public static __Usual DaP_ZAPPOSTA_PRI(params __Usual[] args)
		{
			__Usual ID = ArgAt(args, 0);
			__Usual IDvl = ArgAt(args, 1);
			__Usual PRI_TYP = ArgAt(args, 2);
			__Usual PRI_CISLO = ArgAt(args, 3);
			__Usual PRI_MENO = ArgAt(args, 4);
			__Usual PRI_ULICA = ArgAt(args, 5);
			__Usual PRI_MESTO = ArgAt(args, 6);
			__Usual DAT_VZNIKU = ArgAt(args, 7);
			__Usual TER_PREVZ = ArgAt(args, 8);
			__Usual SPO_VYB = ArgAt(args, 9);
			__Usual TER_VYBS = ArgAt(args, 10);
			__Usual STAV = ArgAt(args, 11);
			__Usual POZN = ArgAt(args, 12);
			__Usual PRESUNUTE_OD = ArgAt(args, 13);
			__Usual POSLEDNY = ArgAt(args, 14);
			string cStmt;
			SQLStatement qcmd;
			// Positional insert of the 15 arguments in POSTA_PRI column order; only POZN is
			// trimmed.
			cStmt = (string)("INSERT INTO " + G_POSTA_DATABAZA + ".DBO.POSTA_PRI " +
				"VALUES ('" + EscapeSql(ID) + "','" + EscapeSql(IDvl) + "','" + EscapeSql(PRI_TYP) + "','" + EscapeSql(PRI_CISLO) + "','" + EscapeSql(PRI_MENO) + "','" + EscapeSql(PRI_ULICA) + "','" + EscapeSql(PRI_MESTO) + "','" + EscapeSql(DAT_VZNIKU) + "','" + EscapeSql(TER_PREVZ) + "','" + EscapeSql(SPO_VYB) + "','" + EscapeSql(TER_VYBS) + "','" + EscapeSql(STAV) + "','" + EscapeSql(AllTrim((string)POZN)) + "','" + EscapeSql(PRESUNUTE_OD) + "','" + EscapeSql(POSLEDNY) + "')");
			qcmd = new SQLStatement(cStmt, spojenie);
			qcmd.Execute();
			// A failure is shown with its statement, but the function still returns NIL, the same
			// value as on success.
			if (!IsNil(qcmd.Status))
			{
				ShowError(qcmd.ErrInfo);
				new ErrorBox(__Usual._NIL, cStmt).Show();
			}
			qcmd.FreeStmt(1);
			return __Usual._NIL;
		}

		private static __Usual ArgAt(__Usual[] args, int index)
		{
			// Gives NIL for an index past the passed arguments or for a null array, so callers may
			// pass fewer values.
			return args != null && args.Length > index ? args[index] : __Usual._NIL;
		}

		private static string EscapeSql(string value)
		{
			// Doubles each single quote so a value can sit inside a quoted SQL literal: a'b
			// becomes a''b. Null is returned as is.
			return value == null ? value : value.Replace("'", "''");
		}

		private static __Usual EscapeSql(__Usual value)
		{
			// Only string usuals are escaped. Numbers, dates and NIL are returned unchanged and
			// turned into text by the surrounding concatenation.
			return IsString(value) ? (__Usual)((string)value).Replace("'", "''") : value;
		}
	}
}
