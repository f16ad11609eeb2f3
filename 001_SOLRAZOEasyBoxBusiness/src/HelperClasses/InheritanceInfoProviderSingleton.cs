using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.HelperClasses
{
	/// <summary>
	/// Singleton implementation of the InheritanceInfoProvider. Method GetInstance() will return the singleton
	/// instance of the InheritanceInfoProvider.
	/// </summary>
	public static class InheritanceInfoProviderSingleton
	{
		#region Class Member Declarations
		/// <summary>
		/// Shared by every caller in the process, so all factories and resultsets see the same
		/// inheritance store.
		/// </summary>
		private static readonly IInheritanceInfoProvider _providerInstance;
		#endregion
		
		/// <summary>
		/// CLASS CTOR. Creates singleton instance.
		/// </summary>
		static InheritanceInfoProviderSingleton()
		{
			// The static constructor runs once per AppDomain, before first use, so the instance is
			// never null when read.
			_providerInstance = new InheritanceInfoProviderCore();
		}


		/// <summary>
		/// Gets the singleton instance of the InheritanceInfoProviderSingleton.
		/// </summary>
		/// <returns></returns>
		public static IInheritanceInfoProvider GetInstance()
		{
			// Always returns the same instance; callers must not assume a fresh provider.
			return _providerInstance;
		}
	}
}
