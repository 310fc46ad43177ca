/*
 * Holds a document file name, a form name and an object name, which the constructor sets and
 * read-only virtual properties return.
 */
namespace Classmate
{
    /// <summary>The cOleAppDocStorage class.</summary>
    public class cOleAppDocStorage
    {
        /// <summary>The cDocFileName field.</summary>
        protected string cDocFileName;
        /// <summary>The cFormName field.</summary>
        protected string cFormName;
        /// <summary>The cObjectName field.</summary>
        protected string cObjectName;

        /// <summary>The DocFile property.</summary>
        public virtual string DocFile
        {
            get
            {
                return cDocFileName;
            }
        }

        /// <summary>The Form property.</summary>
        public virtual string Form
        {
            get
            {
                return cFormName;
            }
        }

        /// <summary>The OleObject property.</summary>
        public virtual string OleObject
        {
            get
            {
                return cObjectName;
            }
        }

        /// <summary>The cOleAppDocStorage function.</summary>
        public cOleAppDocStorage(string cDocFile, string cForm, string cObject)
        {
            // These defaults are overwritten just below by the constructor arguments, which are
            // stored as passed.
            cDocFileName = cDocFileName ?? "";
            cFormName = cFormName ?? "";
            cObjectName = cObjectName ?? "";
            cDocFileName = cDocFile;
            // RAt returns 0 when the name has no dot, so "report" becomes "report.mdf". Any dot,
            // even one in a folder name such as "c:\data.v1\report", leaves the name unchanged.
            if (XSharp.Core.Functions.RAt(".", cDocFileName) == 0)
            {
                cDocFileName += ".mdf";
            }
            cFormName = cForm;
            cObjectName = cObject;
        }
    }
}
