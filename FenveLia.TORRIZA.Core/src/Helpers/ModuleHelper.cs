using System;
using System.Linq;
using CommonServiceLocator;
using Prism.Modularity;

namespace FenveLia.TORRIZA.Core.Helpers
{
	/// <summary>
	///     モジュールヘルパ
	/// </summary>
	public static class ModuleHelper
	{
		#region 静的インスタンス : メソッド

		/// <summary>
		///     モジュールを読み込む
		/// </summary>
		public static void LoadModuleOnce(string moduleName)
		{
			// A blank name is ignored without throwing.
			if (string.IsNullOrWhiteSpace(moduleName))
			{
				return;
			}

			var module = ServiceLocator.Current.GetInstance<IModuleCatalog>().Modules
				.FirstOrDefault(info => info.ModuleName == moduleName);
			if (module == null)
			{
				// An unknown module name is an error, so callers must pass a name that is in the
				// catalog.
				throw new NullReferenceException(moduleName + "というモジュールは存在しません。");
			}

			// Loads only modules that have not been started, so calling this again fenvelia loaded
			// module does nothing.
			if (module.State == ModuleState.NotStarted)
			{
				ServiceLocator.Current.GetInstance<IModuleManager>().LoadModule(moduleName);
			}
		}

		#endregion
	}
}
