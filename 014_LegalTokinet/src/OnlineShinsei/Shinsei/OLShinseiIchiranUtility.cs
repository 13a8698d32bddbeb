/*
 * Process-wide singleton. Its Ctx must be set before any code locates application folders or locks
 * through Instance.Ctx. It also provides a case-insensitive enum parser and the path of the
 * temporary work folder.
 */
using System;
using System.IO;

namespace Legal.Tokinet.OnlineShinsei.Shinsei
{
	/// <summary>
	/// オンライン申請一覧の共通処理。起動した一覧のコンテキスト（データフォルダ・ロック・一覧）を持ちます。
	/// </summary>
	public class OLShinseiIchiranUtility
	{
		private static readonly OLShinseiIchiranUtility _instance = new OLShinseiIchiranUtility();

		private OLShinseiIchiranUtility()
		{
		}

		public static OLShinseiIchiranUtility Instance
		{
			get { return _instance; }
		}

		/// <summary>
		/// 起動した一覧のコンテキスト（一覧の起動時に設定します）
		/// </summary>
		public OLShinseiIchiranCtx Ctx { get; set; }

		/// <summary>
		/// 列挙型の名前（大文字小文字を区別しない）を値にします。空や知らない名前なら false です。
		/// </summary>
		public static bool EnumTryParse(Type enumType, string value, out object result)
		{
			result = null;
			if (string.IsNullOrEmpty(value))
			{
				return false;
			}
			try
			{
				// With ignoreCase true, "otsugou" parses as Otsugou. An unknown name throws
				// ArgumentException, which is turned into false. A numeric string such as "9" also
				// succeeds and yields that number even when no member has it.
				result = Enum.Parse(enumType, value, true);
				return true;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}

		/// <summary>
		/// 一覧が書くセッションファイルなどの作業フォルダ（%TEMP%\Legal\LTApps\OLShinsei）
		/// </summary>
		public static string GetOLShinseiTempFolder()
		{
			// Only the path is built; the folder is not created here.
			return Path.Combine(Path.GetTempPath(), @"Legal\LTApps\OLShinsei");
		}
	}
}
