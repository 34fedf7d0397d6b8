// Stand-in for the Crownwood.Magic UI library's menu command, which no package registry serves.
// Giraffe only declares a field of this type.
namespace Crownwood.Magic.Menus
{
	public class MenuCommand
	{
	}
}
