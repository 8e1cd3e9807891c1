/*
 * Declares asynchronous rights checks for views, actions, software modules and named reports, plus
 * a call that refreshes cached global rights.
 */
using EvdeVik.Models;

namespace EvdeVik.Services;

public interface IAuthorizationService
{
    Task<bool> AuthorizeView(AuthorizationViewRight viewRight);
    Task<bool> AuthorizeAction(AuthorizationActionRight actionRight, long? objectId = null);
    Task<bool> AuthorizeSoftwareModule(AuthorizationSoftwareModule softwareModule);
    Task<bool> AuthorizeReport(string report);
    Task<bool> UpdateGlobalRightsCache();
}
