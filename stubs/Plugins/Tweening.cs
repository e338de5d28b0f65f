// Stand-in for the tweening plug-in's namespace, which the scripts import and use nothing from.
namespace DG.Tweening
{
}
