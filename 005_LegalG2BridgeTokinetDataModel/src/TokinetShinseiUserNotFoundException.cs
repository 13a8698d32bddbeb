/*
 * Signals that no saved applicant entry has the given ID; the message includes the name, and
 * UserName returns it unchanged.
 */
using System;

namespace Legal.G2Bridge.Tokinet.DataModel
{
  /// <summary>
  /// 利用者の情報は存在しない
  /// </summary>
  public class TokinetShinseiUserNotFoundException : Exception
  {
    public TokinetShinseiUserNotFoundException(string userName)
      : base(String.Format("利用者({0})の情報は登録されていません", userName))
    {
      _userName = userName;
    }

    private string _userName;

    /// <summary>
    /// ユーザ名
    /// </summary>
    public string UserName { get { return _userName; } }
  }
}
