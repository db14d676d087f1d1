namespace QuaviNia.XTime.Enum;

/// <summary>
/// 性别
/// </summary>
public enum Sex
{
    unknown = 0,
    male = 1,
    female = 2
}
