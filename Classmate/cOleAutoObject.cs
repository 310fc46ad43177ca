/*
 * Wraps one late-bound COM or .NET object and reaches its members through reflection. Each Create*
 * method first clears and resets the instance. It then binds oComObject and its Type from a
 * ProgID, a CLSID, an existing object, a moniker file name or a raw interface pointer, and lOk
 * records whether binding worked. NoIVarGet, NoIvarPut, NoMethod and the collection variants pass
 * the member name and X# values to the static helpers __OleIvarGet, __OleIVarPut and OleSend.
 * These unwrap XSharp.OleAutoObject arguments, then use a matching public field, a MethodInfo or
 * InvokeMember. OleWrapObject turns the results into X# values. cOleControlAmbientDisp forwards
 * dispatch calls to a cOleControl.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using XSharp;

namespace Classmate
{
    /// <summary>The cOleAutoObject class. </summary>
    [DebuggerDisplay("Type= {__ComObject}", Type = "cOleAutoObject")]
    public class cOleAutoObject
    {
        /// <summary>The oComObject field.</summary>
        protected object oComObject;
        /// <summary>The oDoc field.</summary>
        protected object oDoc;
        /// <summary>The oType field.</summary>
        protected System.Type oType;
        /// <summary>The lOk field.</summary>
        protected bool lOk;
        /// <summary>The _liFuncs field.</summary>
        protected int _liFuncs;
        /// <summary>The _liVars field.</summary>
        protected int _liVars;
        /// <summary>The lDateTimeAsDate field.</summary>
        protected bool lDateTimeAsDate;
        /// <summary>The nLCID field.</summary>
        protected int nLCID;

        /// <summary>The dwFuncs property.</summary>
        public virtual int dwFuncs
        {
            // Counts the public methods of the wrapped object's runtime type on first read and
            // caches the number in _liFuncs, where -1 from __Init means not yet counted. With no
            // bound object it returns 0.
            get
            {
                if (lOk)
                {
                    if (_liFuncs < 0)
                    {
                        System.Type oType = oComObject.GetType();
                        _liFuncs = oType.GetMethods().Length;
                    }
                    return _liFuncs;
                }
                return 0;
            }
            // A negative value forces a recount on the next read. Any other value is returned as
            // is while an object is bound.
            set
            {
                int liTmp = value;
                _liFuncs = liTmp;
            }
        }

        /// <summary>The dwVars property.</summary>
        public virtual int dwVars
        {
            // Uses the same lazy scheme as dwFuncs, counting public properties into _liVars.
            get
            {
                if (lOk)
                {
                    if (_liVars < 0)
                    {
                        System.Type oType = oComObject.GetType();
                        _liVars = oType.GetProperties().Length;
                    }
                    return _liVars;
                }
                return 0;
            }
        }

        /// <summary>The fInit property.</summary>
        public virtual bool fInit
        {
            // True only when the most recent Create* call bound an object.
            get
            {
                return lOk;
            }
        }

        /// <summary>The __ComObject property.</summary>
        public virtual object __ComObject
        {
            // The object bound by the last Create* call. When it was created from a native object,
            // any XSharp.OleAutoObject wrapper has already been removed.
            get
            {
                return oComObject;
            }
        }

        /// <summary>The cOleAutoObject function.</summary>
        /// <param name="args">The nLCID parameter.</param>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "nLCID" })]
        public cOleAutoObject(params XSharp.__Usual[] args)
        {
            // A missing or NIL first argument gives LCID 0. The constructor binds nothing, so
            // fInit stays false until a Create* method succeeds.
            XSharp.__Usual uLCID = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;
            XSharp.RT.Functions.Default(ref uLCID, 0);
            nLCID = (int)uLCID;
        }

        /// <summary>The __Init function.</summary>
        private void __Init()
        {
            // -1 marks both member counts as not yet computed, so dwFuncs and dwVars count them
            // for the newly bound object instead of reusing the previous object's numbers.
            _liVars = -1;
            _liFuncs = _liVars;
            lOk = false;
            oComObject = null;
            oType = null;
            // This global setting is read again at every create. It decides whether OleWrapObject
            // returns DateTime results as X# dates or as OleDateTime values.
            lDateTimeAsDate = Classmate_Ole.Functions.OleDateTimeAsDate();
        }

        /// <summary>The __Destroy function.</summary>
        private void __Destroy()
        {
            // Only drops the references this instance holds, including the moniker document in
            // oDoc.
            oComObject = null;
            oType = null;
            oDoc = null;
        }

        /// <summary>The CreateFromProgID function.</summary>
        /// <param name="cProgId">The cProgId parameter.</param>
        public virtual bool CreateFromProgID(string cProgId)
        {
            // Clearing before binding means a failed create leaves the instance unbound with lOk
            // false, instead of keeping the previous object.
            __Destroy();
            __Init();
            try
            {
                // OleCreateObject returns null instead of throwing for an unregistered ProgID or a
                // failed activation, so the null test is what sets lOk.
                oComObject = OleCreateObject(cProgId);
                lOk = oComObject != null;
                if (lOk)
                {
                    oType = oComObject.GetType();
                }
            }
            catch
            {
                lOk = false;
            }
            return lOk;
        }

        /// <summary>The CreateFromProgCLSID function.</summary>
        /// <param name="sGUID">The sGUID parameter.</param>
        public virtual bool CreateFromProgCLSID(Guid sGUID)
        {
            __Destroy();
            __Init();
            try
            {
                // Works like CreateFromProgID, except that the class is looked up by CLSID.
                oComObject = OleCreateObject(sGUID);
                lOk = oComObject != null;
                if (lOk)
                {
                    oType = oComObject.GetType();
                }
            }
            catch
            {
                lOk = false;
            }
            return lOk;
        }

        /// <summary>The CreateFromNativeObject function.</summary>
        /// <param name="oObject">The oObject parameter.</param>
        public virtual bool CreateFromNativeObject(object oObject)
        {
            __Destroy();
            __Init();
            try
            {
                // A wrapper passed in is replaced by the COM object it holds, so member calls go
                // straight to that object.
                oComObject = OleUnWrapObject(oObject);
                lOk = oComObject != null;
                if (lOk)
                {
                    oType = oComObject.GetType();
                }
            }
            catch
            {
                lOk = false;
            }
            return lOk;
        }

        /// <summary>The CreateFromNativeObject2 function.</summary>
        /// <param name="oObject">The oObject parameter.</param>
        /// <param name="oType">The oType parameter.</param>
        public virtual bool CreateFromNativeObject(object oObject, System.Type oType)
        {
            __Destroy();
            __Init();
            try
            {
                // The caller's type decides both whether oObject is unwrapped and which type later
                // reflection calls search, instead of the object's own runtime type.
                oComObject = OleUnWrapObject(oObject, oType);
                this.oType = oType;
                lOk = oComObject != null;
            }
            catch
            {
                lOk = false;
            }
            return lOk;
        }

        /// <summary>The CreateFromFile function.</summary>
        /// <param name="sFile">The sFile parameter.</param>
        public virtual bool CreateFromFile(string sFile)
        {
            __Destroy();
            __Init();
            try
            {
                // The file name is bound through a moniker, and the result is kept in oDoc as well
                // as oComObject. If binding fails or yields null, the exception lands in the
                // catch, which sets lOk to false.
                oDoc = Marshal.BindToMoniker(sFile);
                oComObject = oDoc;
                oType = oComObject.GetType();
                lOk = (oComObject != null);
            }
            catch
            {
                lOk = false;
            }
            return lOk;
        }

        /// <summary>The CreateFromIDispatch function.</summary>
        /// <param name="pIDispatch">The pIDispatch parameter.</param>
        public virtual bool CreateFromIDispatch(IntPtr pIDispatch)
        {
            __Destroy();
            __Init();
            try
            {
                // The pointer becomes a managed object for the COM interface. Any exception is
                // caught and reported as false.
                oComObject = Marshal.GetObjectForIUnknown(pIDispatch);
                lOk = oComObject != null;
                if (lOk)
                {
                    oType = oComObject.GetType();
                }
            }
            catch
            {
                lOk = false;
            }
            return lOk;
        }

        /// <summary>The NoIVarGet function.</summary>
        /// <param name="args">The cName parameter.</param>
        /// <returns>The __Usual value.</returns>
        /// <exception cref="Exception">Thrown when an exception error condition occurs.</exception>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "cName" })]
        public virtual XSharp.__Usual NoIVarGet(params XSharp.__Usual[] args)
        {
            // The first argument is the member name, which is read with no indices. OleWrapObject
            // converts the raw value.
            XSharp.__Usual cName = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;
            return OleWrapObject(__OleIvarGet(oComObject, oType, (string)cName, null), lDateTimeAsDate);
        }

        /// <summary>The NoIvarPut function.</summary>
        /// <param name="args">The cName and uValue parameters.</param>
        /// <exception cref="Exception">Thrown when an exception error condition occurs.</exception>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "cName", "uValue" })]
        public virtual void NoIvarPut(params XSharp.__Usual[] args)
        {
            // The name comes first and the value second. A missing value is passed as NIL.
            int liArgs = args != null ? args.Length : 0;
            XSharp.__Usual cName = liArgs >= 1 ? args[0] : XSharp.__Usual._NIL;
            XSharp.__Usual uValue = liArgs >= 2 ? args[1] : XSharp.__Usual._NIL;
            __OleIVarPut(oComObject, oType, (string)cName, uValue, null);
        }

        /// <summary>The NoMethod function.</summary>
        /// <returns>The __Usual value.</returns>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual XSharp.__Usual NoMethod(params XSharp.__Usual[] args)
        {
            string cName = "";
            int liArgs;
            XSharp.__Usual[] args_for_invoke;

            liArgs = args != null ? args.Length : 0;
            if (liArgs >= 1)
            {
                // The first argument is the method name and the rest shift down one place. For
                // ("Open", "a.txt", 1), liArgs is 3, the loop copies j = 2 and 3, and OleSend gets
                // "Open" with ["a.txt", 1].
                cName = (string)args[0];
                args_for_invoke = new XSharp.__Usual[liArgs - 1];
                for (int j = 2; j <= liArgs; j++)
                {
                    args_for_invoke[j - 2] = args[j - 1];
                }
            }
            else
            {
                // A call with no arguments has no method name, so it raises a VOError instead of
                // sending anything.
                throw XSharp.Error.VOError((uint)Gencode.EG_ZERODIV, "OleAutoObject:NoMethod", "Send", 0, null);
            }

            return OleWrapObject(OleSend(oComObject, oType, cName, args_for_invoke), lDateTimeAsDate);
        }

        /// <summary>The NoIVarGetCollection function.</summary>
        /// <param name="cName">The cName parameter.</param>
        /// <param name="dims">The dims parameter.</param>
        public virtual XSharp.__Usual NoIVarGetCollection(string cName, XSharp.__Usual[] dims)
        {
            // Unlike NoIVarGet, the collection variants look members up on the runtime type of
            // oComObject, not on oType. They pass dims as index arguments.
            return OleWrapObject(OleIvarGet(oComObject, cName, dims), lDateTimeAsDate);
        }

        /// <summary>The NoIVarPutCollection function.</summary>
        /// <param name="cName">The cName parameter.</param>
        /// <param name="uValue">The uValue parameter.</param>
        /// <param name="dims">The dims parameter.</param>
        public virtual void NoIVarPutCollection(string cName, XSharp.__Usual uValue, XSharp.__Usual[] dims)
        {
            OleIVarPut(oComObject, cName, uValue, dims);
        }

        /// <summary>The OleCreateObject function.</summary>
        /// <param name="cProgId">The cProgId parameter.</param>
        public static object OleCreateObject(string cProgId)
        {
            // GetTypeFromProgID is told not to throw, so an unregistered ProgID yields null, and
            // any exception from activation is swallowed. Callers must test the result for null.
            object oObject = null;
            try
            {
                System.Type oType = System.Type.GetTypeFromProgID(cProgId, false);
                if (oType != null)
                {
                    oObject = Activator.CreateInstance(oType);
                }
            }
            catch
            {
            }
            return oObject;
        }

        /// <summary>The OleCreateObject2 function.</summary>
        /// <param name="sGuid">The sGuid parameter.</param>
        public static object OleCreateObject(Guid sGuid)
        {
            object oObject = null;
            try
            {
                System.Type oType = System.Type.GetTypeFromCLSID(sGuid, false);
                if (oType != null)
                {
                    oObject = Activator.CreateInstance(oType);
                }
            }
            catch
            {
            }
            return oObject;
        }

        /// <summary>The OleGetObject function.</summary>
        /// <param name="cProgId">The cProgId parameter.</param>
        public static object OleGetObject(string cProgId)
        {
            // Attaches to an already running instance registered for the ProgID. Returns null when
            // none is running or the lookup fails.
            object oObject = null;
            try
            {
                oObject = Marshal.GetActiveObject(cProgId);
            }
            catch
            {
            }
            return oObject;
        }

        /// <summary>The OleWrapObject function.</summary>
        /// <param name="oObject">The oObject parameter.</param>
        /// <param name="lDateTimeAsDate">The lDateTimeAsDate parameter.</param>
        public static XSharp.__Usual OleWrapObject(object oObject, bool lDateTimeAsDate)
        {
            // A null object leaves the default usual as the result.
            XSharp.__Usual uValue = default(XSharp.__Usual);
            System.Type oType;
            if (oObject != null)
            {
                oType = oObject.GetType();
                // DateTime is recognised by its type code, so only System.DateTime values take
                // this branch.
                if (System.Type.GetTypeCode(oType) == TypeCode.DateTime)
                {
                    if (lDateTimeAsDate)
                    {
                        // With lDateTimeAsDate set, the value becomes an X# date. Otherwise the
                        // whole DateTime is carried in an OleDateTime.
                        uValue = new XSharp.__Date((DateTime)oObject);
                    }
                    else
                    {
                        OleDateTime sDT = new OleDateTime();
                        sDT.DateTime = (DateTime)oObject;
                        uValue = new XSharp.__Usual(sDT);
                    }
                }
                else if (oType.IsCOMObject)
                {
                    // COM objects come back wrapped in a new XSharp.OleAutoObject together with
                    // their type. Every other value, strings and numbers included, is boxed in a
                    // usual unchanged.
                    uValue = new XSharp.__Usual(new XSharp.OleAutoObject(oObject, oType));
                }
                else
                {
                    uValue = new XSharp.__Usual(oObject);
                }
            }

            return uValue;
        }

        /// <summary>The OleUnWrapObject function.</summary>
        /// <param name="oObject">The oObject parameter.</param>
        public static object OleUnWrapObject(object oObject)
        {
            // A null object passes a null type and comes back null.
            return OleUnWrapObject(oObject, oObject?.GetType());
        }

        /// <summary>The OleUnWrapObject function.</summary>
        /// <param name="oObject">The oObject parameter.</param>
        /// <param name="t">The t parameter.</param>
        public static object OleUnWrapObject(object oObject, System.Type t)
        {
            // Unwrapping depends on t, not on the object itself. The inner __ComObject is returned
            // only when t is XSharp.OleAutoObject or derives from it; anything else is returned as
            // passed.
            if (oObject != null && typeof(XSharp.OleAutoObject).IsAssignableFrom(t))
            {
                oObject = ((XSharp.OleAutoObject)oObject).__ComObject;
            }

            return oObject;
        }

        /// <summary>The OleIvarGet function.</summary>
        /// <param name="oObject">The oObject parameter.</param>
        /// <param name="strName">The strName parameter.</param>
        public static object OleIvarGet(object oObject, string strName)
        {
            // oObject must not be null, because GetType is called on it before the helper's own
            // null check runs.
            return __OleIvarGet(oObject, oObject.GetType(), strName, null);
        }

        /// <summary>The OleIvarGet function.</summary>
        /// <param name="oObject">The oObject parameter.</param>
        /// <param name="symName">The symName parameter.</param>
        /// <param name="dims">The dims parameter.</param>
        public static object OleIvarGet(object oObject, string symName, XSharp.__Usual[] dims)
        {
            return __OleIvarGet(oObject, oObject.GetType(), symName, dims);
        }

        /// <summary>The OleIvarGet function.</summary>
        /// <param name="oObject">The oObject parameter.</param>
        /// <param name="symName">The symName parameter.</param>
        /// <param name="index">The index parameter.</param>
        public static object OleIvarGet(object oObject, string symName, XSharp.__Usual index)
        {
            // A single index becomes a one-element dims array, so OleIvarGet(o, "Item", 3) reads
            // Item with the argument 3.
            return __OleIvarGet(oObject, oObject.GetType(), symName, new XSharp.__Usual[] { index });
        }

        /// <summary>The OleIVarPut function.</summary>
        /// <param name="oObject">The oObject parameter.</param>
        /// <param name="symName">The symName parameter.</param>
        /// <param name="uValue">The uValue parameter.</param>
        public static void OleIVarPut(object oObject, string symName, XSharp.__Usual uValue)
        {
            __OleIVarPut(oObject, oObject.GetType(), symName, uValue, null);
        }

        /// <summary>The OleIVarPut function.</summary>
        /// <param name="oObject">The oObject parameter.</param>
        /// <param name="symName">The symName parameter.</param>
        /// <param name="uValue">The uValue parameter.</param>
        /// <param name="dims">The dims parameter.</param>
        public static void OleIVarPut(object oObject, string symName, XSharp.__Usual uValue, XSharp.__Usual[] dims)
        {
            __OleIVarPut(oObject, oObject.GetType(), symName, uValue, dims);
        }

        /// <summary>The OleIVarPut function.</summary>
        /// <param name="oObject">The oObject parameter.</param>
        /// <param name="symName">The symName parameter.</param>
        /// <param name="uValue">The uValue parameter.</param>
        /// <param name="index">The index parameter.</param>
        public static void OleIVarPut(object oObject, string symName, XSharp.__Usual uValue, XSharp.__Usual index)
        {
            // As in the get overload, the single index becomes dims {index}, which __OleIVarPut
            // places after the value in the argument array.
            __OleIVarPut(oObject, oObject.GetType(), symName, uValue, new XSharp.__Usual[] { index });
        }

        /// <summary>The __OleIvarGet function.</summary>
        /// <param name="oComObject">The oComObject parameter.</param>
        /// <param name="oType">The oType parameter.</param>
        /// <param name="cName">The cName parameter.</param>
        /// <param name="dims">The dims parameter.</param>
        public static object __OleIvarGet(object oComObject, System.Type oType, string cName, XSharp.__Usual[] dims)
        {
            string strMethodName = "";
            strMethodName = "CLASSMATE.COLEAUTOOBJECT.__OLEIVARGET";
            FieldInfo f;
            object oRes;
            System.Type tIvars;
            bool lUseArray;

            // A null object is rejected with a null-argument error naming argument 1.
            if (oComObject == null)
            {
                throw XSharp.Error.NullArgumentError(strMethodName, nameof(oComObject), 1);
            }
            lUseArray = dims != null;
            tIvars = oType;
            // The target is unwrapped using oType, so a wrapper passed here reaches its inner COM
            // object.
            oComObject = OleUnWrapObject(oComObject, tIvars);
            // IgnoreCase lets "name" match "Name". Combining GetField with GetProperty lets one
            // InvokeMember call read either kind of member.
            BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.GetField | BindingFlags.GetProperty;
            // A matching public field wins and is read directly, ignoring dims. InvokeMember is
            // used only when no such field exists.
            f = tIvars.GetField(cName, flags);
            if (f != null)
            {
                if (!f.IsPublic)
                {
                    throw XSharp.Error.VOError((uint)Gencode.EG_ARG, strMethodName, "cName", 2, new object[] { cName });
                }
                oRes = f.GetValue(oComObject);
            }
            else if (lUseArray)
            {
                // Each index is converted to a plain object and unwrapped, so dims {1, "A"} become
                // the argument array [1, "A"] for an indexed property.
                object[] args = new object[dims.Length];
                for (int i = 1; i <= dims.Length; i++)
                {
                    args[i - 1] = OleUnWrapObject(XSharp.__Usual.ToObject(dims[i - 1]));
                }
                oRes = oType.InvokeMember(cName, flags, null, oComObject, args);
            }
            else
            {
                // Without dims, the member is read with no arguments.
                oRes = oType.InvokeMember(cName, flags, null, oComObject, null);
            }
            return oRes;
        }

        /// <summary>The __OleIVarPut function.</summary>
        /// <param name="oComObject">The oComObject parameter.</param>
        /// <param name="oType">The oType parameter.</param>
        /// <param name="cName">The cName parameter.</param>
        /// <param name="uValue">The uValue parameter.</param>
        /// <param name="dims">The dims parameter.</param>
        public static void __OleIVarPut(object oComObject, System.Type oType, string cName, XSharp.__Usual uValue, XSharp.__Usual[] dims)
        {
            string strMethodName = "";
            strMethodName = "CLASSMATE.COLEAUTOOBJECT.__OLEIVARPUT";
            if (oComObject == null)
            {
                throw XSharp.Error.NullArgumentError(strMethodName, nameof(oComObject), 1);
            }

            // Both the target and the new value are unwrapped, so a wrapper assigned to a property
            // is passed as its inner COM object.
            oComObject = OleUnWrapObject(oComObject, oType);
            uValue = new XSharp.__Usual(OleUnWrapObject(XSharp.__Usual.ToObject(uValue)));
            System.Type tIvars = oType;
            bool lUseArray;

            lUseArray = dims != null;

            // This field lookup omits FlattenHierarchy, unlike the property call below. A matching
            // field is set directly and dims are ignored.
            FieldInfo f = tIvars.GetField(cName, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
            if (f != null)
            {
                f.SetValue(oComObject, XSharp.__Usual.ToObject(uValue));
                return;
            }

            BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.SetField | BindingFlags.SetProperty;
            object[] args;
            if (lUseArray)
            {
                // The value sits in slot 0 and the indices follow, so value "x" with dims {2}
                // gives ["x", 2].
                args = new object[dims.Length + 1];
                for (int i = 1; i <= dims.Length; i++)
                {
                    args[i] = OleUnWrapObject(XSharp.__Usual.ToObject(dims[i - 1]));
                }
            }
            else
            {
                args = new object[1];
            }
            args[0] = XSharp.__Usual.ToObject(uValue);
            try
            {
                // Exceptions from InvokeMember, such as a missing member, reach the caller.
                oType.InvokeMember(cName, flags, null, oComObject, args);
            }
            catch (Exception E)
            {
                throw E;
            }
        }

        /// <summary>The OleSend function.</summary>
        /// <param name="oComObject">The oComObject parameter.</param>
        /// <param name="oType">The oType parameter.</param>
        /// <param name="cName">The cName parameter.</param>
        /// <param name="args">The args parameter.</param>
        public static unsafe object OleSend(object oComObject, System.Type oType, string cName, XSharp.__Usual[] args)
        {
            string strMethodName = "";
            strMethodName = "CLASSMATE.COLEAUTOOBJECT.OLESEND";
            // Raises the same null-argument error as the field helpers.
            if (oComObject == null)
            {
                throw XSharp.Error.NullArgumentError("CLASSMATE.COLEAUTOOBJECT.OLESEND", "oComObject", 1);
            }

            object oRes = null;
            System.Type t;
            oComObject = OleUnWrapObject(oComObject, oType);
            t = oType;
            int i;
            // InvokeMethod together with IgnoreCase makes method names match regardless of case in
            // both GetMethod and InvokeMember.
            BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.InvokeMethod;
            MethodInfo oMethod;

            try
            {
                // The flagged lookup is tried first, then the plain case-sensitive public lookup.
                // An overloaded name makes either throw AmbiguousMatchException, which the outer
                // catch reports against cName.
                oMethod = t.GetMethod(cName, flags);
                if (oMethod == null)
                {
                    oMethod = t.GetMethod(cName);
                }
                // With no MethodInfo, the call goes through InvokeMember with every argument
                // converted and unwrapped, and each exception type is mapped to a VOError. A null
                // args array also ends in the last catch.
                if (oMethod == null)
                {
                    try
                    {
                        object[] @params;
                        @params = new object[args.Length];
                        for (i = 1; i <= args.Length; i++)
                        {
                            @params[i - 1] = OleUnWrapObject(XSharp.__Usual.ToObject(args[i - 1]));
                        }
                        oRes = t.InvokeMember(cName, flags, null, oComObject, @params);
                    }
                    catch (ArgumentException)
                    {
                        throw XSharp.Error.VOError((uint)Gencode.EG_BOUND, strMethodName, nameof(args), 4, (object[])new XSharp.__Array(args));
                    }
                    catch (TargetException)
                    {
                        throw XSharp.Error.VOError((uint)Gencode.EG_BOUND, strMethodName, nameof(args), 4, (object[])new XSharp.__Array(args));
                    }
                    catch (MissingMethodException)
                    {
                        throw XSharp.Error.VOError((uint)Gencode.EG_STROVERFLOW, strMethodName, nameof(cName), 2, new object[] { cName });
                    }
                    catch (Exception)
                    {
                        throw XSharp.Error.VOError((uint)Gencode.EG_BOUND, strMethodName, nameof(args), 4, (object[])new XSharp.__Array(args));
                    }
                }
                else
                {
                    ParameterInfo[] oPars;
                    oPars = oMethod.GetParameters();
                    // A Clipper-convention method with one parameter receives the whole args array
                    // as its params array, passed on without conversion.
                    if (oPars.Length == 1 && oMethod.IsDefined(typeof(XSharp.Internal.ClipperCallingConventionAttribute), false))
                    {
                        oRes = oMethod.Invoke(oComObject, new object[] { args });
                    }
                    else if (oPars.Length == 0)
                    {
                        // A method without parameters is called with no arguments, whatever the
                        // caller passed.
                        oRes = oMethod.Invoke(oComObject, null);
                    }
                    else
                    {
                        string parameterName;
                        int ipar = oPars.Length;
                        object[] @params;
                        @params = new object[ipar];
                        int liPassed = 0;
                        if (args != null)
                        {
                            liPassed = args.Length;
                            // Only as many arguments as the method has parameters are used. Four
                            // arguments to a three-parameter method make liPassed 3, and the
                            // fourth is dropped.
                            liPassed = Math.Min(liPassed, ipar);
                        }
                        int liValid = liPassed;
                        // Set of unnamed values does not use named values from the array
                        for (i = 1; i <= liPassed; i++)
                        {
                            object o;
                            o = OleUnWrapObject(XSharp.__Usual.ToObject(args[i - 1]));
                            System.Type pType = o?.GetType();
                            // A pointer argument is taken to point at a __Usual, and the value it
                            // points to is passed. This is how by-reference arguments arrive.
                            if (XSharp.RT.Functions.IsPtr(new XSharp.__Usual(o)))
                            {
                                XSharp.__Usual* ptr = (XSharp.__Usual*)(IntPtr)o;
                                // Convert the Pointer.
                                @params[i - 1] = XSharp.__Usual.ToObject(*ptr);
                            }
                            else
                            {
                                if (typeof(NamedArg).IsAssignableFrom(pType))
                                {
                                    // A named argument ends the positional run: liValid shrinks to
                                    // the arguments before it, and its value goes to the parameter
                                    // whose name matches, ignoring case. For (10, NamedArg count
                                    // 5) on (start, count, step), liValid becomes 1 and params
                                    // becomes [10, 5, null] before defaults are filled.
                                    liValid = Math.Min(i - 1, liValid);
                                    NamedArg sArg = (NamedArg)o;
                                    parameterName = sArg.ArgName;
                                    bool found = false;
                                    for (int j = 1; j <= ipar; j++)
                                    {
                                        ParameterInfo p = oPars[j - 1];
                                        if (string.Compare(p.Name, parameterName, StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            @params[j - 1] = XSharp.__Usual.ToObject(sArg.Value);
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (!found)
                                    {
                                        // An unknown argument name raises an error that carries
                                        // the argument's position i.
                                        throw XSharp.Error.VOError((uint)Gencode.EG_BOUND, strMethodName, parameterName, (uint)i, new object[] { sArg });
                                    }
                                }
                                else
                                {
                                    @params[i - 1] = o;
                                }
                            }
                        }
                        // Fill unspecified parameters with default arguments. This might not do it completely,
                        // and raise an exception because e.g. this method might not have default arguments, but we try.
                        for (i = liValid + 1; i <= ipar; i++)
                        {
                            // Only empty slots after the positional run get defaults, so a value
                            // placed there by a named argument stays. A parameter without a
                            // default gets DBNull.Value from ParameterInfo.
                            if (@params[i - 1] == null)
                            {
                                ParameterInfo p = oPars[i - 1];
                                @params[i - 1] = p.DefaultValue;
                            }
                        }
                        bool lChecked;
                        try
                        {
                            oRes = oMethod.Invoke(oComObject, @params);
                            lChecked = true;
                            // Invoke writes by-reference results back into @params. For each
                            // passed argument whose parameter is marked Out and which the caller
                            // passed as a pointer, that result is stored through the pointer into
                            // the caller's usual.
                            for (i = 1; i <= liPassed; i++)
                            {
                                ParameterInfo p = oPars[i - 1];
                                if ((p.Attributes & ParameterAttributes.Out) != 0 && XSharp.RT.Functions.IsPtr(args[i - 1]))
                                {
                                    XSharp.__Usual* ptr = (XSharp.__Usual*)(IntPtr)args[i - 1];
                                    // Convert the Pointer.
                                    *ptr = new XSharp.__Usual(@params[i - 1]);
                                }
                            }
                        }
                        catch
                        {
                            // Any exception from Invoke, including one raised inside the called
                            // method, leads to a second attempt through InvokeMember with the same
                            // prepared arguments.
                            lChecked = false;
                        }
                        if (!lChecked)
                        {
                            try
                            {
                                oRes = t.InvokeMember(cName, flags, null, oComObject, @params);
                                lChecked = true;
                            }
                            catch (ArgumentException)
                            {
                                // Argument and target problems from the retry, and a missing
                                // method, become VOErrors. Any other exception leaves lChecked
                                // false for the final error below.
                                throw XSharp.Error.VOError((uint)Gencode.EG_BOUND, strMethodName, strMethodName, 1, (object[])new XSharp.__Array(args));
                            }
                            catch (TargetException)
                            {
                                throw XSharp.Error.VOError((uint)Gencode.EG_BOUND, strMethodName, strMethodName, 1, (object[])new XSharp.__Array(args));
                            }
                            catch (MissingMethodException)
                            {
                                throw XSharp.Error.VOError((uint)Gencode.EG_STROVERFLOW, strMethodName, nameof(cName), 2, new object[] { cName });
                            }
                            catch (Exception)
                            {
                                lChecked = false;
                            }
                        }
                        if (!lChecked)
                        {
                            throw XSharp.Error.VOError((uint)Gencode.EG_BOUND, strMethodName, strMethodName, 1, (object[])new XSharp.__Array(args));
                        }
                    }
                }
            }
            catch (AmbiguousMatchException)
            {
                // AmbiguousMatchException arrives here from the GetMethod lookups when cName is
                // overloaded, and is reported against cName.
                throw XSharp.Error.VOError((uint)Gencode.EG_NUMOVERFLOW, strMethodName, nameof(cName), 2, new object[] { cName });
            }
            return oRes;
        }
    }

    /// <summary>The cOleControlAmbientDisp class.</summary>
    public class cOleControlAmbientDisp
    {
        /// <summary>The oSite field.</summary>
        protected cOleControl oSite;

        /// <summary>The cOleControlAmbientDisp function.</summary>
        /// <param name="oOleControl">The oOleControl parameter.</param>
        public cOleControlAmbientDisp(cOleControl oOleControl)
        {
            // The cast to object makes this a plain reference test, bypassing any == operator that
            // cOleControl might define. A null control leaves oSite unset.
            if ((object)oOleControl != null)
            {
                oSite = oOleControl;
            }
        }

        /// <summary>The Invoke function.</summary>
        /// <param name="nDISPID">The nDISPID parameter.</param>
        /// <param name="sRIID">The sRIID parameter.</param>
        /// <param name="nLCID">The nLCID parameter.</param>
        /// <param name="wFlags">The wFlags parameter.</param>
        /// <param name="sDispParams">The sDispParams parameter.</param>
        /// <param name="sVarResult">The sVarResult parameter.</param>
        /// <param name="sExcepInfo">The sExcepInfo parameter.</param>
        /// <param name="pArgErr">The pArgErr parameter.</param>
        public virtual unsafe int Invoke(int nDISPID, cGUID* sRIID, uint nLCID, ushort wFlags, VO._winDISPPARAMS* sDispParams, VO._winVARIANTARG* sVarResult, VO._winEXCEPINFO* sExcepInfo, uint* pArgErr)
        {
            // Every dispatch argument is passed unchanged to the site's OnAmbients_Invoke, and its
            // result code is returned.
            return oSite.OnAmbients_Invoke(nDISPID, sRIID, nLCID, wFlags, sDispParams, sVarResult, sExcepInfo, pArgErr);
        }
    }
}
