namespace Prirobex.Presentation.Util;

public static class SafeAreaUtil
{
    /// <summary>
    /// contentPadding is ignored; the result is always zero padding.
    /// </summary>
    public static Thickness CalcSafeAreaPadding(int contentPadding = 16)
    {
        var bottom = 0; // no safe areas on android
        return new(0, 0, 0, bottom);
    }
}
