namespace LorvoTix.Utility.Settings {
  /// <summary>
  /// Schnittestelle für Settingsobjekte.
  /// Die <see cref="ISettingsPersistence"/> Schnittstelle bietet 
  /// Methoden zum laden und speichern der Settings in der 
  /// entsprechenden Datenbasis.
  /// </summary>
  public interface ISettingsPersistence {
    /// <summary>
    /// Speichern aktuellen Wert in die Datenbasis.
    /// </summary>
    void Save();
    /// <summary>
    /// Reload Werte aus Datenbasis.
    /// </summary>
    void Reload();
  }
}
