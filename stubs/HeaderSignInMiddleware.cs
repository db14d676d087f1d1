// Stand-in for sign-in, a service this program does not rebuild: the X-User-Id request header
// names the signed-in user.
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace QuaviNia.XTime;

/// <summary>
/// Sets the user named by the X-User-Id header as the signed-in user.
/// </summary>
public class HeaderSignInMiddleware
{
    private readonly RequestDelegate _next;

    public HeaderSignInMiddleware(RequestDelegate next) => _next = next;

    public Task InvokeAsync(HttpContext context)
    {
        string id = context.Request.Headers["X-User-Id"];
        if (!string.IsNullOrEmpty(id))
            context.User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.NameIdentifier, id) }, "X-User-Id"));
        return _next(context);
    }
}
