/*
 * Supplies the base folder under which FileSystemService keeps its files.
 */
namespace Prirobex.Data;

public interface IDocumentLibraryService
{
    string GetLibraryCachesPath();
}
