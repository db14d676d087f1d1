namespace QuaviNia.XTime;

/// <summary>
/// Wraps every reply: Code is 200 on success.
/// </summary>
public class ResponseData<T>
{
    public int Code { get; set; }

    public string Message { get; set; }

    public T Data { get; set; }
}
