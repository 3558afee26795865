#region

using System;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  /// <summary>
  ///   Represents an interface that instances implementing it support cancellation of
  ///   their background activity.
  /// </summary>
  public interface IOperationCancellable
  {
    /// <summary>
    /// notifyFunction is passed in so the implementer can report back to the caller during
    /// cancellation.
    /// </summary>
    bool CancelAllOperations(object caller, Func<bool, bool> notifyFunction);
  }
}
