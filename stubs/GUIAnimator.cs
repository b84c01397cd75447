// Stand-in for the GUIAnimator asset: Play.BombBlast.cs only imports the namespace, so it holds just an internal placeholder
// (an empty namespace would not exist in the compiled assembly).
namespace GUIAnimator
{
	internal static class Placeholder { }
}
