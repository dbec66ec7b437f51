public class PikachuTableController : PikachuTableControllerBase
{
    #region implemented abstract members of PikachuTableControllerBase

    public override void InitializePikachuTable(PikachuTableViewModel table)
    {
        if (table.MatchedWay == null)
        {
            table.MatchedWay = MatchedWayController.CreateMatchedWay();
        }
    }

    #endregion

    public override void SetVisible(PikachuTableViewModel table, bool visible)
    {
        base.SetVisible(table, visible);

        table.IsVisible = visible;
    }
}
