using System;
using TormeNix.Core.Transport.Commands.Response;

namespace TormeNix.Core.Transport.Commands.Response
{
	/// <summary>
	/// Base transport response for command execution.
	/// </summary>
	[Serializable]
	public class ServiceCommandResponse : ServiceResponse
	{
		/// <summary>
		/// Echoes the handled command's ID so a response can be matched to its command.
		/// </summary>
		private Guid _commandId;
		/// <summary>
		/// Free text that stays null unless a handler sets it.
		/// </summary>
		private string _commandDetails;
		private string _resultDetails;
		/// <summary>
		/// Both times default to DateTime.MinValue when unset. The duration is ExecutionEnded minus
		/// ExecutionStarted; for example, 10:00:05 - 10:00:00 = 5 seconds.
		/// </summary>
		private DateTime _executionStarted;
		private DateTime _executionEnded;

		/// <summary>
		/// ID of handled command object.
		/// </summary>
		public Guid CommandId
		{
			get
			{
				return this._commandId;
			}

			set
			{
				this._commandId = value;
			}
		}

		/// <summary>
		/// Details of handled command object.
		/// </summary>
		public string CommandDetails
		{
			get
			{
				return this._commandDetails;
			}

			set
			{
				this._commandDetails = value;
			}
		}

		/// <summary>
		/// Gets or sets command result details.
		/// </summary>
		public string ResultDetails
		{
			get
			{
				return this._resultDetails;
			}

			set
			{
				this._resultDetails = value;
			}
		}

		/// <summary>
		/// Time when task execution started.
		/// </summary>
		public DateTime ExecutionStarted
		{
			get
			{
				return this._executionStarted;
			}

			set
			{
				this._executionStarted = value;
			}
		}

		/// <summary>
		/// Time when task execution ended.
		/// </summary>
		public DateTime ExecutionEnded
		{
			get
			{
				return this._executionEnded;
			}

			set
			{
				this._executionEnded = value;
			}
		}
	}
}
