namespace LorvoTix.Anonymizer.Properties
	{
	using System;
	
	
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal Resources() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					resourceMan = new global::System.Resources.ResourceManager("LorvoTix.Anonymizer.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		/// <summary>
		///   Looks up a localized string similar to The destination folder &apos;{0}&apos; does not exist.
		/// </summary>
		internal static string ErrorDestDirectoryDoesNotExist {
			get {
				return ResourceManager.GetString("ErrorDestDirectoryDoesNotExist", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to The destination folder must not lie within the source folder &apos;{0}&apos;.
		/// </summary>
		internal static string ErrorDestLiesWithinSource {
			get {
				return ResourceManager.GetString("ErrorDestLiesWithinSource", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Error while anonymizing: {0}
		/// </summary>
		internal static string ErrorInProcess {
			get {
				return ResourceManager.GetString("ErrorInProcess", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to The new hero name is empty.
		/// </summary>
		internal static string ErrorNewHeroNameEmpty {
			get {
				return ResourceManager.GetString("ErrorNewHeroNameEmpty", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to The original hero name is empty.
		/// </summary>
		internal static string ErrorOldHeroNameEmpty {
			get {
				return ResourceManager.GetString("ErrorOldHeroNameEmpty", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to The source folder &apos;{0}&apos; does not exist.
		/// </summary>
		internal static string ErrorSourceDirectoryDoesNotExist {
			get {
				return ResourceManager.GetString("ErrorSourceDirectoryDoesNotExist", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to {0} files anonymized in {1} ({2} files per second).
		/// </summary>
		internal static string FinishMessage {
			get {
				return ResourceManager.GetString("FinishMessage", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Choose the folder that receives the anonymized hand histories.
		/// </summary>
		internal static string SelectDestFolderDesc {
			get {
				return ResourceManager.GetString("SelectDestFolderDesc", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Choose the folder that holds the original hand histories.
		/// </summary>
		internal static string SelectSourceFolderDesc {
			get {
				return ResourceManager.GetString("SelectSourceFolderDesc", resourceCulture);
			}
		}
	}
}
