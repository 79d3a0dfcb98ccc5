/*
 * A Prism module whose Initialize registers with the Unity container the classes that
 * UnityHelper.GetClasses returns for this module's type and the ".Views" argument.
 */
using Prism.Modularity;
using Prism.Regions;
using Unity;
using FenveLia.TORRIZA.Core.Helpers;

namespace FenveLia.TORRIZA.Audio.ExRemap
{
	public class ExRemapModule : IModule
	{
		#region フィールド

		private readonly IUnityContainer _container;
		private IRegionManager           _regionManager;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="regionManager">リージョンマネージャ</param>
		public ExRemapModule( IRegionManager regionManager, IUnityContainer container )
		{
			_regionManager = regionManager;
			_container     = container;
		}
		#endregion

		#region メソッド

		/// <summary>
		/// 初期化
		/// </summary>
		public void Initialize()
		{
			// Each class is registered as a mapping from object under its own type name, so
			// resolving object with that class name as the registration name creates that class.
			_container.RegisterTypes(UnityHelper.GetClasses( GetType(), ".Views" ),
				_ => new[] { typeof( object ) },
				_ => _.Name );
		}
		#endregion
	}
}
