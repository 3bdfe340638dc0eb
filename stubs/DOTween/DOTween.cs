// Stand-in for DG.Tweening (DOTween asset): src only imports the namespace, so it holds one empty type and no Sequence/Tween/Ease.
namespace DG.Tweening
{
	public static class DOTween
	{
	}
}
