/*
 * Contract for setting, reading and clearing login details; ComVisible(false) hides it from COM.
 */
namespace Minonex.WVH
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface ILogin 
	{
		LoginInfo Login { get; }

		void SetLoginInfo(
			string username, string password, 
			string childName, bool verify);

		void SetLoginPass(string password);

		void Logout();
	}
}
