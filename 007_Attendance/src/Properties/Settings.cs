namespace Attendance.Properties {
    
    // Mono's settings provider writes every loaded setting on Save(), and one still at its default
    // value as blank; the SettingsSaving handler stores such a setting's default instead.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues)
                if (value.UsingDefaultValue)
                    value.SerializedValue = value.Property.DefaultValue;
        }
    }
}
