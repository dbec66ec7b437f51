/*
 * Table view base that watches only the table's matched way, passing each new matched-way view
 * model to an overridable handler when its toggle is set.
 */
using UnityEngine;


public class ConnectorViewViewBase : PikachuTableViewBase
{
    [HideInInspector, UFToggleGroup("MatchedWay")]
    public bool _BindMatchedWay = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuTableController>());
    }

    public virtual void MatchedWayChanged(MatchedWayViewModel value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindMatchedWay)
        {
            ViewBindings.BindProperty(this, PikachuTable._MatchedWayProperty, MatchedWayChanged, true);
        }
    }
}
