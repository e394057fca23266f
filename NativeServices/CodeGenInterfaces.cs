/*
 * Declares the service contracts exported to TypeScript: Reinforced.Typings turns each
 * [TsInterface] interface into a TypeScript interface, and ReinforcedTypingsConfiguration maps a
 * Task return to Promise<void> and a Task<T> return to a Promise of the mapped T. The interfaces
 * share no state and call nothing here. Their signatures are the contract, so renaming or
 * reordering a member or parameter also changes the generated TypeScript.
 */
using Reinforced.Typings.Attributes;
using System;
using System.Threading.Tasks;

namespace NativeServices
{
  [TsInterface]
  public interface IAppShortcut
  {
    string Name { get; set; }

    string Target { get; set; }

    string IconPath { get; set; }

    string Arguments { get; set; }
  }


  [TsInterface]
  public interface IAppService
  {
    void Launch(string targetPath);


    IAppShortcut[] GetAppShortcuts();
  }

  [TsInterface]
  public interface IFeedbackFormService
  {
    /// <summary>
    /// The TypeScript caller passes these five values by position, so their order is part of the
    /// contract.
    /// </summary>
    Task<string> SendFeedback(string feedbackType, string feedback, bool hasAttachment, bool attachImage, string imageContent);


    Task<bool> IsLoggedin();

    Task<string> GetSpacetopVersion();
  }

  [TsInterface]
  public interface IContainerHandle
  {
    void Open(string route);


    void OpenWithSize(string route, int width, int height);


    void OpenWithSizeAndBorder(string route, int width, int height);


    void SetSize(int width, int height);


    void Close();


    void Show(bool show);


    void TopMost(bool topMost);
  }

  [TsInterface]
  public interface ILogService
  {
    void LogError(string tag, string message);


    void LogInfo(string tag, string message);


    void LogWarn(string tag, string message);


    void LogDebug(string tag, string message);
  }

  [TsInterface]
  public interface INativeService
  {
    string Name();
  }

  [TsInterface]
  public interface ISettingsService
  {
    Task<bool> SetPlayerPrefInt(string keyName, int keyValue);


    Task<int> GetPlayerPrefInt(string keyName);
  }

  [TsInterface]
  public interface ISpaceOsLoginService
  {
    void CreatePipeServer();


    /// <summary>
    /// A plain Task is exported as Promise&lt;void&gt;, which resolves without a value.
    /// </summary>
    Task StartLogin();

    Task<string> CheckIfLoggedIn();


    Task<string> Logout();


    Task<bool> IsSpacetopRunning();


    Task<string> GetUserName();
  }

  [TsInterface]
  public interface ISystemUIManager
  {
    void ToggleLaucher(bool isVisible);


    Boolean IsLaucherVisible();
  }

  [TsInterface]
  public interface ITestService
  {
    Task<string> TestFunction();

    Task Something();

    int[] GetNumbers();
  }

  [TsInterface]
  public interface IUpdateService
  {
    Task<string> CheckForUpdates();
  }
}
