namespace QuaviNia.XTime.Enum;

/// <summary>
/// 状态
/// </summary>
public enum Status
{
    off = 0,
    on = 1
}
