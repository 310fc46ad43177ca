// The other half of the generated client (Reference.cs): the result classes, the events' delegates and
// arguments, and the setting with the service's address.
namespace vs2008lib.WSRegReference
{
	using System.ComponentModel;
	using System.Xml.Serialization;

	/// <summary>
	/// Empty base of every result type below. The XmlType attribute puts it in the service's XML
	/// namespace, so XmlSerializer maps it to elements in that namespace rather than the default
	/// one.
	/// </summary>
	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class ResultClass
	{
	}

	/// <summary>
	/// Shared base of every completed-event argument type. It keeps the raw result array of an
	/// asynchronous call and exposes its first entry typed as T, while the error, cancellation and
	/// user state come from AsyncCompletedEventArgs.
	/// </summary>
	public class CompletedEventArgs<T> : AsyncCompletedEventArgs
	{
		/// <summary>
		/// Stored as given; only index 0 is ever read.
		/// </summary>
		private readonly object[] results;

		/// <summary>
		/// Internal, so only code in this assembly creates these arguments. The error, cancelled
		/// flag and user state go straight to the base class.
		/// </summary>
		internal CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
		{
			this.results = results;
		}

		/// <summary>
		/// Read-only, so handlers can only read the outcome.
		/// </summary>
		public T Result
		{
			get
			{
				// Throws before any result is read: InvalidOperationException when the call was
				// cancelled, or TargetInvocationException wrapping Error when it failed. A handler
				// that reads Result from a failed call therefore gets an exception, not a default
				// value.
				RaiseExceptionIfNecessary();
				// The first result is cast to T. A null or empty array throws here, and a result
				// of another type throws InvalidCastException.
				return (T)results[0];
			}
		}
	}

	/// <summary>
	/// Each operation has the same three types: a result class in the service namespace, a handler
	/// delegate, and an event-arguments class that fixes T to that result class.
	/// </summary>
	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class DejDokumentyKPrevzetiDoExtAppClass : ResultClass { }
	/// <summary>
	/// Handlers receive the sender and the typed arguments; the same shape repeats for every
	/// operation below.
	/// </summary>
	public delegate void DejDokumentyKPrevzetiDoExtAppCompletedEventHandler(object sender, DejDokumentyKPrevzetiDoExtAppCompletedEventArgs e);
	/// <summary>
	/// Only fixes T, so e.Result in a handler is already a DejDokumentyKPrevzetiDoExtAppClass.
	/// </summary>
	public class DejDokumentyKPrevzetiDoExtAppCompletedEventArgs : CompletedEventArgs<DejDokumentyKPrevzetiDoExtAppClass>
	{
		/// <summary>
		/// Forwards all four values unchanged to CompletedEventArgs.
		/// </summary>
		internal DejDokumentyKPrevzetiDoExtAppCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class PrevezmiDokumentDoExtAppClass : ResultClass { }
	public delegate void PrevezmiDokumentDoExtAppCompletedEventHandler(object sender, PrevezmiDokumentDoExtAppCompletedEventArgs e);
	public class PrevezmiDokumentDoExtAppCompletedEventArgs : CompletedEventArgs<PrevezmiDokumentDoExtAppClass>
	{
		internal PrevezmiDokumentDoExtAppCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class ZalozSpisNadDokumentemClass : ResultClass { }
	public delegate void ZalozSpisNadDokumentemCompletedEventHandler(object sender, ZalozSpisNadDokumentemCompletedEventArgs e);
	public class ZalozSpisNadDokumentemCompletedEventArgs : CompletedEventArgs<ZalozSpisNadDokumentemClass>
	{
		internal ZalozSpisNadDokumentemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class VlozObjektDoSpisuClass : ResultClass { }
	public delegate void VlozObjektDoSpisuCompletedEventHandler(object sender, VlozObjektDoSpisuCompletedEventArgs e);
	public class VlozObjektDoSpisuCompletedEventArgs : CompletedEventArgs<VlozObjektDoSpisuClass>
	{
		internal VlozObjektDoSpisuCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class VratDokumentZExtAppClass : ResultClass { }
	public delegate void VratDokumentZExtAppCompletedEventHandler(object sender, VratDokumentZExtAppCompletedEventArgs e);
	public class VratDokumentZExtAppCompletedEventArgs : CompletedEventArgs<VratDokumentZExtAppClass>
	{
		internal VratDokumentZExtAppCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class ZmenSpisNazevClass : ResultClass { }
	public delegate void ZmenSpisNazevCompletedEventHandler(object sender, ZmenSpisNazevCompletedEventArgs e);
	public class ZmenSpisNazevCompletedEventArgs : CompletedEventArgs<ZmenSpisNazevClass>
	{
		internal ZmenSpisNazevCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class ZmenSpisZnakClass : ResultClass { }
	public delegate void ZmenSpisZnakCompletedEventHandler(object sender, ZmenSpisZnakCompletedEventArgs e);
	public class ZmenSpisZnakCompletedEventArgs : CompletedEventArgs<ZmenSpisZnakClass>
	{
		internal ZmenSpisZnakCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	/// <summary>
	/// ZalozVlastniDokumentClass, like every result class here, declares no members of its own, so
	/// Result yields an instance whose only information is its type.
	/// </summary>
	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class ZalozVlastniDokumentClass : ResultClass { }
	public delegate void ZalozVlastniDokumentCompletedEventHandler(object sender, ZalozVlastniDokumentCompletedEventArgs e);
	public class ZalozVlastniDokumentCompletedEventArgs : CompletedEventArgs<ZalozVlastniDokumentClass>
	{
		internal ZalozVlastniDokumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class ZalozVypraveniClass : ResultClass { }
	public delegate void ZalozVypraveniCompletedEventHandler(object sender, ZalozVypraveniCompletedEventArgs e);
	public class ZalozVypraveniCompletedEventArgs : CompletedEventArgs<ZalozVypraveniClass>
	{
		internal ZalozVypraveniCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class DejCiselnikClass : ResultClass { }
	public delegate void DejCiselnikCompletedEventHandler(object sender, DejCiselnikCompletedEventArgs e);
	public class DejCiselnikCompletedEventArgs : CompletedEventArgs<DejCiselnikClass>
	{
		internal DejCiselnikCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class VyridSpisClass : ResultClass { }
	public delegate void VyridSpisCompletedEventHandler(object sender, VyridSpisCompletedEventArgs e);
	public class VyridSpisCompletedEventArgs : CompletedEventArgs<VyridSpisClass>
	{
		internal VyridSpisCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class ZmenDrziteleObjektuClass : ResultClass { }
	public delegate void ZmenDrziteleObjektuCompletedEventHandler(object sender, ZmenDrziteleObjektuCompletedEventArgs e);
	public class ZmenDrziteleObjektuCompletedEventArgs : CompletedEventArgs<ZmenDrziteleObjektuClass>
	{
		internal ZmenDrziteleObjektuCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class StornoDokumentuClass : ResultClass { }
	public delegate void StornoDokumentuCompletedEventHandler(object sender, StornoDokumentuCompletedEventArgs e);
	public class StornoDokumentuCompletedEventArgs : CompletedEventArgs<StornoDokumentuClass>
	{
		internal StornoDokumentuCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class DejElektronickeObrazyClass : ResultClass { }
	public delegate void DejElektronickeObrazyCompletedEventHandler(object sender, DejElektronickeObrazyCompletedEventArgs e);
	public class DejElektronickeObrazyCompletedEventArgs : CompletedEventArgs<DejElektronickeObrazyClass>
	{
		internal DejElektronickeObrazyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class DejSouborClass : ResultClass { }
	public delegate void DejSouborCompletedEventHandler(object sender, DejSouborCompletedEventArgs e);
	public class DejSouborCompletedEventArgs : CompletedEventArgs<DejSouborClass>
	{
		internal DejSouborCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

	[XmlType(Namespace = "http://www.brilarex.cz/NS/WS/SSL")]
	public class UlozSouborClass : ResultClass { }
	public delegate void UlozSouborCompletedEventHandler(object sender, UlozSouborCompletedEventArgs e);
	public class UlozSouborCompletedEventArgs : CompletedEventArgs<UlozSouborClass>
	{
		/// <summary>
		/// Last of the operations; a new one needs its own result class, delegate and arguments
		/// class in the same pattern.
		/// </summary>
		internal UlozSouborCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
	}

}

namespace vs2008lib.Properties
{
	/// <summary>The client's settings; the service's address can be set in the program's .config file.</summary>
	public sealed class Settings : System.Configuration.ApplicationSettingsBase
	{
		/// <summary>
		/// Built once by the static initializer and marked synchronized by Synchronized, so all
		/// threads share one instance whose property access is synchronized.
		/// </summary>
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());

		/// <summary>
		/// User-scoped, so a per-user value can replace the default and is kept in the user's
		/// configuration when Save is called. The DefaultSettingValue applies when no configured
		/// value exists.
		/// </summary>
		[System.Configuration.UserScopedSetting]
		[System.Configuration.DefaultSettingValue("http://localhost:8017/WSReg/Service.asmx")]
		public string vs2008lib_WSRegReference_Service
		{
			// The key must equal the property name; the settings indexer throws
			// SettingsPropertyNotFoundException for a name it does not know.
			get => (string)this["vs2008lib_WSRegReference_Service"];
			// Changes the value in memory only; it persists after Save.
			set => this["vs2008lib_WSRegReference_Service"] = value;
		}
	}
}
