// Stand-in for Ed.Eto's Monaco control.
namespace Ed.Eto
{
	public enum BuiltInTheme
	{
		Light,
		Dark
	}
}
