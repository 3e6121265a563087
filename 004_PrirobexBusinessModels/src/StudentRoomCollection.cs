/*
 * A list of rooms with a HasMore flag; Items is required at creation.
 */
namespace Prirobex.Business.Models;

public class StudentRoomCollection
{
    public bool HasMore { get; set; }
    public required List<StudentRoom> Items { get; set; } = new List<StudentRoom>();
}
