/*
 * Named view whose Filter can be read and replaced, with Apply and Reset.
 */
namespace ManagedOffice
{
	using System;
	public interface View : Common, IDisposable
	{
		string Name { get; }

		void Apply();

		void Reset();

		string Filter { get; set; }
	}
}
