/*
 * Turns one translated text into a bulleted list for a modal page: the text is split on the
 * environment newline, blank lines are dropped, and each remaining line becomes a grid row with a
 * bullet in a narrow column and the text beside it.
 */
using System.Linq;
using Prirobex.I18n;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Tools;

namespace Prirobex.Presentation.Pages.Examinations;

public partial class ExaminationsMaxPlaysReadMoreModalPage : ContentPageBase
{
    private const string BulletCharacter = "•";

    public ExaminationsMaxPlaysReadMoreModalPage()
    {
        // Must run first, because it creates BulletContainer, which is filled below.
        InitializeComponent();
        var lines = I18N
            .Translate("Exams_MaxPlatsModalPage_DetailsText")
            .Text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries)
            .Where(x => !string.IsNullOrWhiteSpace(x.Trim()))
            .ToList();

        BulletContainer.Content = CreateBulletListGrid(lines);
    }

    private static Grid CreateBulletListGrid(IReadOnlyList<string> lines)
    {
        // One Auto-height row per line keeps row i paired with lines[i]; a 24-unit column holds
        // bullets and the star column takes the remaining width.
        var bulletList = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(24), new ColumnDefinition(GridLength.Star)
            ),
            RowDefinitions = new RowDefinitionCollection(
                lines.Select(_ => new RowDefinition(GridLength.Auto)).ToArray()
            ),
            RowSpacing = 24,
        };

        var bulletStyle = ResourceHelpers.GetStyleResource(
            App.Current,
            "labelTextStyleComponentTextLarge"
        );
        for (int i = 0; i < lines.Count; i++)
        {
            var lineText = lines[i];
            var bulletLabel = new EvdevanLabel
            {
                Text = BulletCharacter,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = bulletStyle,
            };
            bulletList.Add(bulletLabel, 0, i);
            var textLabel = new EvdevanLabel
            {
                Text = lineText,
                HorizontalTextAlignment = TextAlignment.Start,
                Style = bulletStyle,
            };
            bulletList.Add(textLabel, 1, i);
        }

        return bulletList;
    }
}
