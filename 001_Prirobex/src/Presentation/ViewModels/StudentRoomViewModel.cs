/*
 * Read-only display wrapper that forwards a student room's name, building, size, external id and
 * optional map URL on each read.
 */
using Prirobex.Business.Models;

namespace Prirobex.Presentation.ViewModels;

public class StudentRoomViewModel
{
    private readonly StudentRoom _studentRoom;

    public StudentRoomViewModel(StudentRoom studentRoom)
    {
        _studentRoom = studentRoom;
    }

    public string Name => _studentRoom.Name;
    public string Building => _studentRoom.Building;
    public string Size => _studentRoom.Size;
    public string ExtId => _studentRoom.ExtId;
    public string? MapUrl => _studentRoom.MapUrl;
}
