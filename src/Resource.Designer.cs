#pragma warning disable 1591

namespace SGActivator {
	
	
	/// <summary>
	///  AAPT generated file defing the app resources.
	///   All of the resource IDs are fields in this file.
	///   At runtime, Android's resource management system populates these
	///   values with unique integers and uses them to identify your
	///   resources.
	///  
	///   Include this file in your project, but DO NOT MODIFY IT.
	///   If you need to change one of these values, define it in an xml
	///   resource that will override the default values.
	///  
	///  --- Overriding strings:
	///   You can replace any of the standard string values by defining your
	///   own strings.xml file in the /res/values folder of your application
	///   package.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		public static void UpdateIdValues() {
		}
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int stargate = 2130837504;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f06000b
			public const int ButtonChangeLanguage = 2131099659;
			
			// aapt resource value: 0x7f060001
			public const int ButtonChevron1 = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int ButtonChevron2 = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int ButtonChevron3 = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int ButtonChevron4 = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int ButtonChevron5 = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int ButtonChevron6 = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int ButtonChevron7 = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int ButtonChevron8 = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int ButtonChevron9 = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int ButtonSGActivated = 2131099658;
			
			// aapt resource value: 0x7f060000
			public const int ButtonSirene = 2131099648;
			
			// aapt resource value: 0x7f06000c
			public const int ButtonStopAll = 2131099660;

			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int Main = 2130903040;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Raw {
			
			// aapt resource value: 0x7f040000
			public const int Chevron1 = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int Chevron2 = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int Chevron3 = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int Chevron4 = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int Chevron5 = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int Chevron6 = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int Chevron7 = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int Chevron8 = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int Chevron9 = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int SGActivated = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int Sirene = 2130968586;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f050000
			public const int ApplicationName = 2131034112;
			
			// aapt resource value: 0x7f050002
			public const int Chevron1 = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int Chevron2 = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int Chevron3 = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int Chevron4 = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int Chevron5 = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int Chevron6 = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int Chevron7 = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int Chevron8 = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int Chevron9 = 2131034122;
			
			// aapt resource value: 0x7f050012
			public const int DialogChangeLanguageCloseMenu = 2131034130;
			
			// aapt resource value: 0x7f05000f
			public const int DialogChangeLanguageMessage = 2131034127;
			
			// aapt resource value: 0x7f050011
			public const int DialogChangeLanguageSetCzech = 2131034129;
			
			// aapt resource value: 0x7f050010
			public const int DialogChangeLanguageSetEnglish = 2131034128;
			
			// aapt resource value: 0x7f05000e
			public const int DialogChangeLanguageTitle = 2131034126;
			
			// aapt resource value: 0x7f05000d
			public const int Language = 2131034125;
			
			// aapt resource value: 0x7f05000b
			public const int SGActivated = 2131034123;
			
			// aapt resource value: 0x7f050001
			public const int Sirene = 2131034113;
			
			// aapt resource value: 0x7f05000c
			public const int StopAll = 2131034124;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
