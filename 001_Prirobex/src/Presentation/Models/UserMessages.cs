/*
 * These message types carry no data, so receivers tell login and logout events apart by type.
 */
namespace Prirobex.Presentation.Models;

public class UserDidLoginMessage;

public class UserDidLogoutMessage;

public class UserDidLogoutAndBottomSheetClosedMessage;

public class UserWasLoggedOutByBackendMessage;
