using System.Runtime.InteropServices.ComTypes;
using XSharp;

namespace Classmate {
	/// <summary>
	/// Drag source that offers no data. Every HRESULT method returns E_FAIL, and unchecked is
	/// needed because that value is above int.MaxValue. GetData and GetDataHere do not signal
	/// failure: GetData hands back a default STGMEDIUM, and GetDataHere leaves the caller's medium
	/// untouched. SetData ignores the incoming medium and never takes ownership of it, even when
	/// release is true. EnumFormatEtc returns null, so a client that enumerates formats gets no
	/// enumerator. The methods are virtual, so a subclass can supply real data.
	/// </summary>
	public class cIDataObject : IDataObject	{
	//
	// USAGE
	// The IDataObject interface is implemented by data providers to expose data to data clients.
	// IDataObject is the interface for the source COM object in a data transfer operation.
		private const int E_FAIL = unchecked((int) 0x80004005);
//	---------------------------------------------------------------------
		public virtual int DAdvise(ref System.Runtime.InteropServices.ComTypes.FORMATETC pFormatet, ADVF advf, IAdviseSink advisesink, out int connection) 	{
		//
		// Sets up an advisory connection so that the caller is notified of any changes to the data.
		// pFormatet	The FORMATETC structure that describes the format of the data for which the change notification is being requested
		// advf			The advise control flags
		// advisesink	The IAdviseSink interface on which notification should be sent to the specified client object when a data change is advised
		// connection	The connection key, if there are no errors
			connection = 0;
			// The out parameter must be assigned, so it gets 0. Since E_FAIL means no connection
			// was made, no key from this class should ever reach DUnadvise.
			return E_FAIL;
		}
//	---------------------------------------------------------------------
		public virtual void DUnadvise(int connection)	{
		//
		// Destroys a connection that was previously established through DAdvise.
		// connection	A DWORD value equal to the connection key that was returned to the client by DAdvise.
		// Must be called by the client of the IDataObject::DAdvise method to delete a connection.
		}
//	---------------------------------------------------------------------
		public virtual int EnumDAdvise(out IEnumSTATDATA enumAdvise) {
		//
		// Enumerates the advisory connections that are currently active.
		// enumAdvise	A ppenumAdvise interface pointer to the enumerator object
			enumAdvise = null;
			// Failure goes with a null enumerator, so callers must check the result before using
			// enumAdvise.
			return E_FAIL;
		}
//	---------------------------------------------------------------------
		public virtual IEnumFORMATETC EnumFormatEtc(DATADIR direction)	{
		//
		// Returns an object that can be used to enumerate the formats.
		// direction	An list of values from the DATADIR enumeration, indicating wheather the direction of the enumeration is get or set.
		// Returns: A ppenumFormatetc interface pointer to the requested enumerator object.
			return null;
		}
//	---------------------------------------------------------------------
		public virtual int GetCanonicalFormatEtc(ref FORMATETC formatIn, out FORMATETC formatOut) 	{
		//
		// Provides a potentially different but logically equivalent FORMATETC structure.
		// formatIn		The FORMATETC structure that describes the client's data transfer capabilities
		// formatOut	The FORMATETC structure that describes the format data will be given in
			formatOut = default(FORMATETC);
			// The out parameter must be assigned, so formatOut is a default FORMATETC. It carries
			// no usable format and is only meaningful when the return value reports success.
			return E_FAIL;
		}
//	---------------------------------------------------------------------
		public virtual unsafe void GetData(ref FORMATETC format, out STGMEDIUM medium) {
			//
			// Use GetData to render data described in a specified FORMATETC structure and transfer it through the specified STGMEDIUM structure.
			// GetData and SetData are the primary methods used for data transfer through the IDataObject interface.
			// formatetc	The FORMATETC structure that defines the format, medium, and target device to use when passing the data
			// medium		The address of an STGMEDIUM structure. If this parameter includes pUnkForRelease, the callee controls removal of the data using that pUnkForRelease.
			//
			medium = default(STGMEDIUM);
		}
//	---------------------------------------------------------------------
		public virtual void GetDataHere(ref FORMATETC format, ref STGMEDIUM medium) {
			//
			// Used to render the data described in a specified FORMATETC structure when the caller,
			// such as a container object for linking, already has the storage medium in which the rendered data should be placed.
			// format	The FORMATETC structure that defines the format, target device, medium, and specific rendering used to obtain the data.
			// medium	The address of a structure that contains, as members, a pointer to and type identifier for the medium in which to place the data.
			// If this parameter includes pUnkForRelease, the callee controls removal of the data using that pUnkForRelease.
			//
		}
//	---------------------------------------------------------------------
		public virtual int QueryGetData(ref FORMATETC format)	{
		//
		// Determines whether the data object is capable of rendering the data described in the FORMATETC structure.
		// formatetc	The FORMATETC structure that defines the format, medium, and target device to use for the query
		//
		// This function indicates whether a subsequent call to GetData with the specified or a compatible FORMATETC structure would be successful.
			return E_FAIL;
		}
//	---------------------------------------------------------------------
		public virtual void SetData(ref FORMATETC formatIn, ref STGMEDIUM medium, bool release)	{
		//
		// Transfers data to the object.
		// formatIn		The FORMATETC structure that defines the format type, medium type, and target device used for the data transfer.
		// medium		The address of a STGMEDIUM structure from which the contained data is retrieved. The caller retains ownership of the storage object passed in the STGMEDIUM structure.
		// release		If true, the call must take over ownership of the STGMEDIUM passed to it. If false, the STGMEDIUM is owned by the caller.
		}
//	---------------------------------------------------------------------
	}
}
