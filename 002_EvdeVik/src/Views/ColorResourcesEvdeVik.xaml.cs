/*
 * Colour resource dictionary whose constructor loads its XAML-defined entries.
 */
namespace EvdeVik.Views;

public partial class ColorResourcesEvdeVik : ResourceDictionary
{
	public ColorResourcesEvdeVik()
	{
		InitializeComponent();
	}
}
