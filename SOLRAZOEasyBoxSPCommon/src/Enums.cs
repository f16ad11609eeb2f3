namespace SOLRAZO.EasyBox.SPCommon
{
    /// <summary>Which distribution lists a lists grid shows and may create.</summary>
    public enum DistributionListManagementMode
    {
        CreateAndFetchAllLists,
        CreateAndFetchGlobalLists
    }

    /// <summary>Which actions a message grid's toolbar offers.</summary>
    public enum ToolBarVisibility
    {
        Form
    }
}
