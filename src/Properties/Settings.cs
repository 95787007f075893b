using System.ComponentModel;
using System.Configuration;

namespace SiWaWa.Properties {
    
    /// <summary>
    /// Mono schreibt beim Speichern nur gesetzte Einstellungen mit Wert, alle anderen leer; beim
    /// nächsten Start fehlten dann z.B. die Serienfarben und die E-Mail-Adresse. Vor dem Speichern
    /// wird deshalb jede Einstellung mit ihrem aktuellen Wert gesetzt.
    /// </summary>
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.alleEinstellungenSetzen;
        }
        
        private void alleEinstellungenSetzen(object sender, CancelEventArgs e) {
            foreach (SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
