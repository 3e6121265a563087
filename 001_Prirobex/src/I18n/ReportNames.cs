namespace Prirobex.I18n;

/// <summary>
/// Names of the events the localization reports.
/// </summary>
public enum Event
{
    MissingTranslation
}

/// <summary>
/// Names of the properties sent with the localization's reports.
/// </summary>
public enum Property
{
    ResourceKey,
    Language,
    Fallback
}
