/*
 * Keeps the user token in MAUI SecureStorage, prefixing every key with the app package name. If
 * the token is missing under the new key, it is read from legacy storage, copied to the new key
 * and then deleted from legacy storage. Storage exceptions are reported through ReportUtil and
 * swallowed, so failed reads return null and failed writes or removals pass silently. A static
 * flag records whether the latest read failed with a specific Android storage error.
 */
using Prirobex.Backend;
using Prirobex.Business;
using Prirobex.Commons;
using Prirobex.Data.Models;
using Prirobex.Util;

namespace Prirobex.Data;

public class SecureStorageRepository : IMobileAuthTokenProvider, Prirobex.Business.ISecureStorage
{
    private readonly ILegacySecureStorageService _legacySecureStorageService;
    /// <summary>
    /// The new and legacy keys differ, and both get the package-name prefix before use.
    /// </summary>
    private const string UserTokenKey = "user_token";
    private const string LegacyUserTokenKey = "UserToken";

    /// <summary>
    /// Static, so every instance shares it: set when a read fails with the Android invalid-tag
    /// error, and reset by the next successful read.
    /// </summary>
    private static bool _hasAndroidStorageError = false;

    public SecureStorageRepository(ILegacySecureStorageService legacySecureStorageService)
    {
        _legacySecureStorageService = legacySecureStorageService;
    }

    public async Task<string?> GetUserTokenAsync(CancellationToken cancellationToken = default)
    {
        var userToken = await GetAsync(UserTokenKey, cancellationToken);

        // If not found, check legacy value
        if (string.IsNullOrEmpty(userToken))
        {
            var legacyUserToken = await LegacyGetAsync(LegacyUserTokenKey, cancellationToken);
            if (!string.IsNullOrEmpty(legacyUserToken))
            {
                userToken = legacyUserToken;
                // The legacy entry is deleted only after this copy, so later calls find the token
                // under the new key first.
                await SetUserTokenAsync(userToken);
                ReportUtil.ReportEvent("SecureStorageRepository-SavedUserTokenFromLegacyUserToken");
                await LegacyClearAsync(LegacyUserTokenKey, cancellationToken);
            }
        }

        return userToken;
    }

    public async Task SetUserTokenAsync(string? userToken)
    {
        await SetAsync(UserTokenKey, userToken);
    }

    public Task ClearUserTokenAsync()
    {
        Clear(UserTokenKey);
        return Task.CompletedTask;
    }

    public async Task<string?> GetAsync(string key, CancellationToken cancellationToken = default)
    {
        // Cancellation is checked only before the read; once the read starts, the token is not
        // observed.
        cancellationToken.ThrowIfCancellationRequested();

        string? userTokenString = null;
        try
        {
            var keyWithPackageName = KeyWithPackageName(key);
            userTokenString = await SecureStorage.Default.GetAsync(keyWithPackageName);
            _hasAndroidStorageError = false;
        }
        catch (Exception ex)
        {
            // Only this Android message sets the flag; other failures are reported without
            // changing it.
            if (DeviceInfo.Platform == DevicePlatform.Android &&
                ex.Message.Contains("Protocol message contained an invalid tag"))
            {
                _hasAndroidStorageError = true;
            }

            ReportUtil.ReportException(ex, ReportUtil.CreateProperties("SecureStorage-Get", ("Key", key)));
        }

        // Both a failed read and an empty stored string return null.
        return string.IsNullOrEmpty(userTokenString) ? null : userTokenString;
    }

    public bool HasAndroidStorageError()
    {
        return _hasAndroidStorageError;
    }

    public async Task SetAsync(string key, string? value, CancellationToken cancellationToken = default)
    {
        try
        {
            // Failures are reported and swallowed, so callers cannot tell that a write failed.
            await SecureStorage.Default.SetAsync(KeyWithPackageName(key), value);
        }
        catch (Exception ex)
        {
            ReportUtil.ReportException(ex, ReportUtil.CreateProperties("SecureStorage-Set", ("Key", key)));
        }
    }

    public void Clear(string key, CancellationToken cancellationToken = default)
    {
        try
        {
            SecureStorage.Default.Remove(KeyWithPackageName(key));
        }
        catch (Exception ex)
        {
            ReportUtil.ReportException(ex, ReportUtil.CreateProperties("SecureStorage-Clear", ("Key", key)));
        }
    }

    // Temporary legacy code until all users has migrated to the new key
    private Task<string?> LegacyGetAsync(string key, CancellationToken cancellationToken = default)
    {
        // Runs synchronously and wraps the result in a completed task.
        cancellationToken.ThrowIfCancellationRequested();

        string? userTokenString = null;
        try
        {
            var keyWithPackageName = KeyWithPackageName(key);
            userTokenString = _legacySecureStorageService.RetrieveString(keyWithPackageName);
        }
        catch (SecureStringNotFoundException)
        {
            // No action needed, this is where we would land if no key exists
        }
        catch (Exception ex)
        {
            ReportUtil.ReportException(ex,
                ReportUtil.CreateProperties("LegacySecureStorage-Get", ("Key", key)));
        }

        return Task.FromResult(string.IsNullOrEmpty(userTokenString) ? null : userTokenString);
    }

    // Temporary legacy code until all users has migrated to the new key
    private Task LegacyClearAsync(string key, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();

        try
        {
            var keyWithPackageName = KeyWithPackageName(key);
            _legacySecureStorageService.Delete(keyWithPackageName);
        }
        catch (Exception ex)
        {
            ReportUtil.ReportException(ex,
                ReportUtil.CreateProperties("LegacySecureStorage-Clear", ("Key", key)));
        }

        return Task.CompletedTask;
    }

    // As the NET MAUI documentation states, the key are shared among all applications
    // therefor we should add the package name as prefix.
    // See: https://docs.microsoft.com/en-us/dotnet/maui/platform-integration/storage/secure-storage?tabs=android#considerations
    private static string KeyWithPackageName(string key)
    {
        // With package name P, the token key becomes "P.user_token" and the legacy key
        // "P.UserToken".
        return $"{AppInfo.Current.PackageName}.{key}";
    }
}
