/*
 * Gathers the options for one print job and derives the values the print routines rely on. The
 * constructor uppercases the process type and takes the template's file type from its extension.
 * When no command file path is given, it infers one from the template path for HRM, HRZ and
 * RP2-with-TXT jobs. Fields the constructor does not take, such as the email, registry and copies
 * settings, keep their default values until a caller sets them. Each instance gets its own empty
 * HRMFieldCollection.
 */
using System;
using System.Linq;
using XSharp;
using System.IO;

public class PrintParameters
{
    public string TemplateName;
    public string TemplateProcessType;
    public string TemplateFilePath;
    public string TemplateFileType;
    public string CommandFilePath;
    public string CommandText;
    public string CommandFunction;
    public bool BulkPrint;
    public bool PreviewOnly;
    public bool SendToPrint;
    public bool CreateFileRecord;
    public bool SendToRegistry;
    public bool SendToEmail;  
    public bool WordReplace;   
    public int PrintCopies;
    public string UPVSRecipientIdentifier;
    public string UPVSFormIdentifier;
    public string RecipientEmail;
    public string RegistryApprovalIdentifier;
    public string FileRecordType1;
    public string FileRecordType2;
    public string PaymentType;
    public string WorkDirectory;
    public HRMFieldCollection HRMFieldCollection;

    public PrintParameters(string templateName, string templateFilePath,
                            string templateProcessType,
                            string commandFilePath, string commandFunction,
                            bool previewOnly, bool sendToPrint, bool bulkPrint,
                            bool createFileRecord,
                            string upvsFormIdentifier,
                            string fileRecordType1, string fileRecordType2,
                            string paymentType)
    {
        TemplateName = templateName;
        TemplateFilePath = templateFilePath;
        // Uppercasing here lets Print compare against uppercase codes; a null type throws
        // NullReferenceException.
        TemplateProcessType = templateProcessType.ToUpper();
        CommandFilePath = commandFilePath;
        CommandFunction = commandFunction;
        PreviewOnly = previewOnly;
        SendToPrint = sendToPrint;
        BulkPrint = bulkPrint;
        CreateFileRecord = createFileRecord;
        UPVSFormIdentifier = upvsFormIdentifier;
        FileRecordType1 = fileRecordType1;
        FileRecordType2 = fileRecordType2;
        PaymentType = paymentType;

        HRMFieldCollection = new HRMFieldCollection();

        // "C:\vzor\list.doc" gives ".doc", then "DOC"; a path with no extension yields an empty
        // string.
        TemplateFileType = Path.GetExtension(templateFilePath).ToUpper().Replace(".", string.Empty);

        // An explicit command path is kept unchanged; for any other type or template combination
        // an empty path stays empty.
        if (string.IsNullOrWhiteSpace(CommandFilePath))
        {
            if (TemplateProcessType == "HRM" || TemplateProcessType == "HRZ")
            {
                string pathName = Path.GetDirectoryName(TemplateFilePath);
                string fileName = Path.GetFileNameWithoutExtension(TemplateFilePath);
                if (fileName.Contains("@"))
                {
                    // časť názvu súboru za "@" slúži ako text formulára, preto sa pri hľadaní príkazového súboru odstráni
                    fileName = fileName.Substring(0, fileName.IndexOf("@"));
                }
                CommandFilePath = Path.Combine(pathName, fileName) + "." + TemplateProcessType;
            }
            else if (TemplateFileType == "RP2" && TemplateProcessType == "TXT")
            {
                // An RP2 template processed as TXT serves as its own command file.
                CommandFilePath = TemplateFilePath;
            }
        }
    }
}


public class HRMFieldCollection
{
    /// <summary>
    /// Content is not set by the constructor and stays null until assigned; the nine arrays all
    /// start empty.
    /// </summary>
    public string Content;

    public __Array Names;
    public __Array Types;
    public __Array Lenghts;
    public __Array Fields;
    public __Array Commands;
    public __Array Formats;
    public __Array FormatCommands;
    public __Array Conditions;
    public __Array ConditionCommands;

    public HRMFieldCollection()
    {
        Names = new __Array();
        Types = new __Array();
        Lenghts = new __Array();
        Fields = new __Array();
        Commands = new __Array();
        Formats = new __Array();
        FormatCommands = new __Array();
        Conditions = new __Array();
        ConditionCommands = new __Array();
    }
}
