namespace QuaviNia.XTime;

/// <summary>
/// Paging fields of a list request; PageIndex counts from 1.
/// </summary>
public class PagingBase
{
    public int PageIndex { get; set; } = 1;

    public int PageSize { get; set; } = 10;
}
