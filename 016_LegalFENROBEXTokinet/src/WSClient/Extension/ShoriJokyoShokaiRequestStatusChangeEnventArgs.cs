/*
 * Carries the request and the trace to StatusChanged handlers. ShoriJokyoShokaiRequest raises the
 * event only after saving a changed trace, so handlers see the saved state and can read the
 * request's OldJokyo, NewJokyo and IsChange.
 */
using System;

namespace Legal.FENROBEX.Tokinet.WSClient.Extension
{
	/// <summary>
	/// 処理状況照会要求ステータス変更イベント引数
	/// </summary>
	public class ShoriJokyoShokaiRequestStatusChangeEnventArgs :EventArgs
	{
		private ShoriJokyoShokaiRequest _req;
		private Legal.FENROBEX.Tokinet.DataModel.ShinseiAnkenTrace _trace;

		/// <summary>
		/// 
		/// </summary>
		/// <param name="req"></param>
		/// <param name="trace"></param>
		public ShoriJokyoShokaiRequestStatusChangeEnventArgs( ShoriJokyoShokaiRequest req, Legal.FENROBEX.Tokinet.DataModel.ShinseiAnkenTrace trace)
		{
			_req = req;
			_trace  = trace;
		}

		/// <summary>
		/// 
		/// </summary>
		public ShoriJokyoShokaiRequest Request
		{
			get
			{
				return _req;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public Legal.FENROBEX.Tokinet.DataModel.ShinseiAnkenTrace Trace
		{
			get
			{
				return _trace;
			}
		}
	}
}
