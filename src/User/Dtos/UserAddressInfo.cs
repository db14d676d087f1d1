/*
 * Province, city and district with longitude and latitude, stored inside the owning profile's row.
 */
namespace QuaviNia.XTime.MCN.User.Dtos;

/// <summary>
/// 当前定位地址信息
/// </summary>
public class UserAddressInfo
{
    public string Province { get; set; }

    public string City { get; set; }

    public string District { get; set; }

    public double Longitude { get; set; }

    public double Latitude { get; set; }
}
