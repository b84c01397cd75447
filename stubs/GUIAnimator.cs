// Stand-in for the GUIAnimator asset: Play.5.cs only imports the namespace, so it is empty here.
namespace GUIAnimator
{
	internal static class Placeholder { }
}
