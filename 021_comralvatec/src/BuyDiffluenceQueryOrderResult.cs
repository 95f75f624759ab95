/*
 * Captures one order-query reply as strings. The constructor stores each r-prefixed field and
 * copies several of them into Return-prefixed duplicates. It also keeps the raw parameter text and
 * turns the result code into a Chinese status message. Every member is a getter, so the object
 * cannot change after construction. It is marked serializable.
 */
using System;

namespace com.ralvatec
{
	/// <summary>
	///  BuyDiffluenceQueryOrderResult 的摘要说明。
	/// </summary>
	[Serializable]
	public class BuyDiffluenceQueryOrderResult
	{
		private string r0_Cmd;
		private string r1_Code;
		private string r2_TrxId;
		private string r3_Amt;
		private string r4_Cur;
		private string r5_Pid;
		private string r6_Order;
		private string r7_Details;
		private string r8_MP;
		private string r9_refCount;
		private string ra_refAmount;
		/// <summary>
		/// Stored as received; this class never compares it with anything.
		/// </summary>
		private string hmac;
		/// <summary>
		/// Set only by the constructor's code mapping; stays null when the code is none of "0" to
		/// "4".
		/// </summary>
		private string errMsg;

		///以下为原始数据
		private string returnCode;
		private string returnTrxId;
		private string returnAmt;
		private string returnPid;
		private string returnOrder;
		private string returnDetails;
		private string returnRefCount;
		private string returnRefAmount;
		private string returnAllPara;
		
		public BuyDiffluenceQueryOrderResult(string r0_Cmd,string r1_Code,string r2_TrxId,string r3_Amt,string r4_Cur,string r5_Pid,string r6_Order,string r7_Details,string r8_MP,string r9_refCount,string ra_refAmount,string hmac,string para)
		{
			this.r0_Cmd = r0_Cmd;
			this.r1_Code = r1_Code;
			this.r2_TrxId = r2_TrxId;
			this.r3_Amt = r3_Amt;
			this.r4_Cur = r4_Cur;
			this.r5_Pid = r5_Pid;
			this.r6_Order = r6_Order;
			this.r7_Details = r7_Details;
			this.r8_MP = r8_MP;
			this.r9_refCount = r9_refCount;
			this.ra_refAmount = ra_refAmount;
			this.hmac = hmac;

			
			// These duplicates copy r1, r2, r3, r5, r6, r7, r9 and ra, so each Return getter
			// equals its r getter; r0_Cmd, r4_Cur, r8_MP and hmac have no copy.
			this.returnCode = r1_Code;
			this.returnTrxId = r2_TrxId;
			this.returnAmt = r3_Amt;
			this.returnPid = r5_Pid;
			this.returnOrder = r6_Order;
			this.returnDetails = r7_Details;
			this.returnRefAmount = ra_refAmount;
			this.returnRefCount = r9_refCount;
			// para is stored only here; no other field is derived from it.
			this.returnAllPara = para;
			
			// Codes match by exact string equality: "1" paid and released, "0" no such trade, "2"
			// unpaid, "3" paid and frozen, "4" cancelled. For example, "3" gives 交易已支付(冻结), while
			// "01", " 1" or null leave ErrMsg null.
			if ( r1_Code == "1" ) 
			{
				this.errMsg = "交易已支付(解冻)";
			}
			else if ( r1_Code == "0" ) 
			{
				this.errMsg = "交易不存在";
			}
			else if ( r1_Code == "2" ) 
			{
				this.errMsg = "交易未支付";
			}
			else if ( r1_Code == "3" ) 
			{
				this.errMsg = "交易已支付(冻结)";
			}
			else if ( r1_Code == "4" ) 
			{
				this.errMsg = "交易已取消";
			}
		}

		public string R0_Cmd 
		{
			get 
			{
				return r0_Cmd;
			}
		}

		public string R1_Code 
		{
			get 
			{
				return r1_Code;
			}
		}

		public string R2_TrxId 
		{
			get 
			{
				return r2_TrxId;
			}
		}

		public string R3_Amt 
		{
			get 
			{
				return r3_Amt;
			}
		}

		public string R4_Cur 
		{
			get 
			{
				return r4_Cur;
			}
		}

		public string R5_Pid 
		{
			get 
			{
				return r5_Pid;
			}
		}

		public string R6_Order 
		{
			get 
			{
				return r6_Order;
			}
		}

		public string R7_Details 
		{
			get 
			{
				return r7_Details;
			}
		}

		public string R8_MP 
		{
			get 
			{
				return r8_MP;
			}
		}

		public string R9_refCount 
		{
			get 
			{
				return r9_refCount;
			}
		}

		public string Ra_refAmount 
		{
			get 
			{
				return ra_refAmount;
			}
		}

		public string Hmac 
		{
			get 
			{
				return hmac;
			}
		}

		public string ErrMsg 
		{
			get 
			{
				return errMsg;
			}
		}
		
		public string ReturnCode 
		{
			get 
			{
				return returnCode;
			}
		}

		public string ReturnTrxId 
		{
			get 
			{
				return returnTrxId;
			}
		}

		public string ReturnAmt 
		{
			get 
			{
				return returnAmt;
			}
		}

		public string ReturnPid 
		{
			get 
			{
				return returnPid;
			}
		}

		public string ReturnOrder 
		{
			get 
			{
				return returnOrder;
			}
		}

		public string ReturnDetails 
		{
			get 
			{
				return returnDetails;
			}
		}

		public string ReturnRefAmount 
		{
			get 
			{
				return returnRefAmount;
			}
		}

		public string ReturnRefCount 
		{
			get 
			{
				return returnRefCount;
			}
		}

		/// <summary>
		/// Returns the para argument exactly as passed to the constructor.
		/// </summary>
		public string ReturnAllPara 
		{
			get 
			{
				return returnAllPara;
			}
		}
	}
}
