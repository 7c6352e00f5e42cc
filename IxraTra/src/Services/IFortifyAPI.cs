/*
 * Declares the asynchronous account and app calls: guest creation, login, app data, feedback,
 * logout, password change and deletion. Each call returns an OperationResult wrapping its own DTO
 * type, so callers read every outcome through the same wrapper.
 */
using System;
using System.Threading.Tasks;
using IxraTra.Services.DTOs.Authentication;
using IxraTra.Services.DTOs.Feedback;
using IxraTra.Services.DTOs.Shared;
using IxraTra.Services.helper;

namespace IxraTra.Services
{
    /// <summary>
    /// Extends IDisposable, so whoever creates an implementation owns it and should dispose it when
    /// finished.
    /// </summary>
    public interface IFortifyAPI : IDisposable
    {
        Task<OperationResult<GuestUser>> GenerateGuestUserAsync();
        Task<OperationResult<LoginDto>> LoginAsync(string email, string password);
        Task<OperationResult<ApplicationDataDto>> ApplicationDataAsync();
        Task<OperationResult<FeedbackDto>> FeedbackAsync(string name, string email, string content);
        Task<OperationResult<LogoutDto>> LogoutAsync();
        Task<OperationResult<ErrorMessageDto>> ChangePasswordAsync(string password,string new_password,string confirmation_password);
        Task<OperationResult<ErrorMessageContainterDto>> DeleteAsync(string password);
    }
}
