namespace LanmeVo.Properties {
    internal sealed partial class Settings {
        // Mono's settings provider writes every setting on Save and leaves those still at their
        // default empty, so each value is set once more before it is written.
        public Settings() {
            SettingsSaving += delegate {
                foreach (global::System.Configuration.SettingsProperty p in Properties) this[p.Name] = this[p.Name];
            };
        }
    }
}
