/*
 * Colour resource dictionary whose constructor loads its XAML-defined entries.
 */
namespace EvdeVik.Views;

public partial class ColorResourcesZalviTro : ResourceDictionary
{
	public ColorResourcesZalviTro()
	{
		InitializeComponent();
	}
}
