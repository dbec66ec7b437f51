/*
 * Game view with no bindings of its own beyond the base class's binding.
 */
using UnityEngine;


public class PickLevelViewViewBase : PikachuGameViewBase
{
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuGameController>());
    }

    public override void Bind()
    {
        base.Bind();
    }
}
