namespace pridelio.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance;
        
        public static Settings Default {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Settings() {
        }
	static Settings() {
		InitializeSettings();
		defaultInstance = ((Settings)(CreateSynchronizedWrapper(new Settings())));
	}
	internal static bool IsEnabled() {
		return true;
	}
	internal static bool IsLoaded() {
		return true;
	}
	internal static void InitializeSettings() {
	}
	internal static void HandleSettingChange(object o) {
	}
	internal static object CreateSynchronizedWrapper(object o) {
		return Synchronized((Settings)o);
	}
}
}

namespace AppStartup {
    using System;
    using System.Threading;
    using System.Windows.Forms;
    
		static class Launcher {
			/// <summary>
			/// アプリケーションのメイン エントリ ポイントです。
			/// </summary>
			[STAThread]
			static void Main() {
				EmbeddedResources.ResourceLoader.EnsureInitialized();
				bool createdNew;
				Mutex mutex = new Mutex(false, Application.ProductName, out createdNew);
				if (!createdNew) {
					return;
				}
				mutex.WaitOne();
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new PLUManager.Main());
				GC.KeepAlive(mutex);
			}
internal static bool IsRunnable() {
			return true;
}
internal static bool IsStartupAllowed() {
			return true;
}
			static Launcher() {
				EmbeddedResources.ResourceLoader.EnsureInitialized();
			}
		}
}
