using System;

namespace TormeNix.Core.Transport
{
	/// <summary>
	/// Data transport class for sending class metadata parameters.
	/// </summary>
	[Serializable]
	public class ClassDto
	{
	}
}
