// Stand-in for Ed.Eto's Monaco control (not served); nothing is drawn.
namespace Ed.Eto
{
	public enum BuiltInTheme
	{
		Light,
		Dark
	}
}
