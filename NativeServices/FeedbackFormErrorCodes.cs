/*
 * Feedback result codes, exported to TypeScript as a string enum whose values are the member
 * names.
 */
using Reinforced.Typings.Attributes;

namespace NativeServices;

[TsEnum(UseString = true)]
public enum FeedbackFormErrorCodes
{
  InvalidFeedbackType,
  InvalidFeedback,
  InvalidAttachment,
  SendFailed,
  FileToUploadNotFound,
  FileUploadFailed,
  NotLoggedIn,
  UnknownError,
  BackendErrorNoAttachmentUrl,
  FeedbackSendFailed,
  NoInternetConnection,
  FeedbackSendSuccess
}
