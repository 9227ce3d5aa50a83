using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using BRIRITOR.Definitions.Annotations;
using BRIRITOR.Definitions.BusinessObject;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Utilities.Query;

namespace BRIRITOR.Definitions.Reflection
{
	/// <summary>
	/// Reflection Helper
	/// </summary>
	public static class Reflection
	{
		/// <summary>
		/// Starts unset, so every caller of WaitOne blocks until the event is set; type lookups
		/// must not run before the bindings are registered.
		/// </summary>
		public static ManualResetEvent IsInitialized = new ManualResetEvent(false);

		#region Objekterzeugung

		/// <summary>
		/// Erzeugt eine neue Instanz des Typs <see cref="xType"/>
		/// </summary>
		/// <param name="xType">Aktuell noch Business-Object-Interface, sollte zukünftig ein normaler Type sein</param>
		/// <returns>neue Instanz des Typs oder im Falle eines Interface-Types von dessen Implementierung</returns>
		public static object Create(Type xType)
		{
			// Blocks until initialization has signalled, so the registry below is populated before
			// any lookup.
			IsInitialized.WaitOne();
			// An interface or attributed type resolves to its bound implementation; anything else
			// is instantiated as given, which fails for an unbound interface.
			if(TypeManager.TryGetRealType(xType, out Type lImpType))
				return Activator.CreateInstance(lImpType);

			return Activator.CreateInstance(xType);
		}

		#endregion

		#region Hilfsfunktionen für Typermittlung

		/// <summary>
		/// Ermittelt den Interfacetyp, der auf jeden Fall zu verwenden ist zu einer BusinessObject-Instanz
		/// </summary>
		/// <param name="xObjectType">BusinessObject, egal ob Interface- oder Klassentyp</param>
		/// <returns>Der Interface-Typ des Objektes, falls vorhanden, ansonsten der übergebene Typ</returns>
		public static Type GetInterfaceType(Type xObjectType)
		{
			if(TypeManager.TryGetInterface(xObjectType, out Type lInterfaceType))
				return lInterfaceType;

			return xObjectType;
		}

		/// <summary>
		/// Ermittelt den Interfacetyp, der auf jeden Fall zu verwenden ist zu einer BusinessObject-Instanz
		/// </summary>
		/// <param name="xObjectType">BusinessObject, egal ob Interface- oder Klassentyp</param>
		/// <param name="xInterfaceType">Interface-Typ des Objektes</param>
		/// <returns>True wenn Interface-Typen vorhanden, ansonsten false</returns>
		public static bool TryGetInterfaceType(Type xObjectType, out Type xInterfaceType)
		{
			if(TypeManager.TryGetInterface(xObjectType, out xInterfaceType))
				return true;

			// On failure the out value still carries the input type, so callers can use it either
			// way.
			xInterfaceType = xObjectType;
			return false;
		}

		/// <summary>
		/// Ermittelt den Typen, der auf jeden Fall zu verwenden ist zu einem BusinessObject-Interface
		/// </summary>
		/// <param name="xInterfaceType">Interface-Typ eines BusinessObjects</param>
		/// <returns>Der übergebene Typ oder der Implementierungstyp, falls der übergebene Typ ein Interface war</returns>
		public static Type GetRealType(Type xInterfaceType)
		{
			IsInitialized.WaitOne();

			if(TypeManager.TryGetRealType(xInterfaceType, out Type lImpType))
				return lImpType;

			return xInterfaceType;
		}

		/// <summary>
		/// Gibt das letzte Segment des Namespaces des Typen zurück
		/// </summary>
		/// <param name="xType"></param>
		/// <returns></returns>
		public static string FriendlyNamespaceName(this Type xType)
		{
			string lNamespace = xType.Namespace;
			if(lNamespace == null)
				return null;

			// Keeps only the last segment, e.g. "A.B.Core" gives "Core"; a namespace without dots
			// comes back whole.
			int lIdx = lNamespace.LastIndexOf('.');
			if(lIdx > -1)
				return lNamespace.Substring(lIdx + 1);

			return lNamespace;
		}

		/// <summary>
		/// Gibt einen Typ fehlertolerant zurück (wenn ein Interface übergeben wird, dann wird das I davor abgeschnitten)
		/// und alle BO_ ersetzt.
		/// <para>Thema, nicht BO_Thema</para>
		/// </summary>
		/// <param name="xType"></param>
		/// <returns></returns>
		public static string FriendlyTypeName(this Type xType)
		{
			// Drops exactly the first character of any interface name, without checking that it is
			// an "I".
			if(xType.IsInterface)
				return xType.Name.Substring(1);

			return xType.Name.Replace("BO_", "");
		}

		/// <summary>
		/// Checks if argument is null or default(T)
		/// Otherwise returns false
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="xArgument"></param>
		/// <returns></returns>
		public static bool IsNullOrDefault<T>(this T xArgument)
		{
			//wenn null dann true
			if(xArgument == null) return true;

			//wenn default -> null "nahe" then true
			if(object.Equals(xArgument, default(T))) return true;

			//checke vorher ob der Typ nicht zufällig ein Nullable<int>  ist,
			//bei nullable gibt es keinen extra Konstruktor due value 0 verwendet
			var underlyingType = Nullable.GetUnderlyingType(typeof(T));
			// For a Nullable<T>, a non-null value with zero inside is not treated as default, so 0
			// as int? gives false.
			if(underlyingType != null)
			{
				return false;
			}

			//checke vorher ob es sich um Klasse mit überschriebener default Implementierung handelt
			var valueType = xArgument.GetType();
			// A reference type that is not null is never considered default here.
			if(valueType.IsValueType == false)
			{
				return false;
			}
			// When the runtime type equals T, the default comparison above already decided the
			// result.
			if(valueType == typeof(T)) return false; //Das wäre unsinn. defaulttype sollte oben true sein

			//wenn mit Acivator-> default(T) true
			return Activator.CreateInstance(xArgument.GetType()).Equals(xArgument);

		}

		#endregion

		#region Schnittstelle: Zugriff auf Objektmethoden

		/// <summary>
		/// Loads the Method of the Type xType
		/// </summary>
		/// <param name="xType"></param>
		/// <param name="xMethodName"></param>
		/// <returns></returns>
		[NotNull]
		public static MethodInfo GetInjectedMethod(this Type xType,
			string xMethodName)
		{
			IsInitialized.WaitOne();

			// Searches the registered implementation if there is one, otherwise the type passed
			// in.
			Type lImpType = xType;
			if(TypeManager.TryGetRealType(lImpType, out Type lCoreType))
				lImpType = lCoreType;

			// neu gesucht wird die erste Instanz auf dem Basis-Typen der BusinessObjects, da die überschreibende Klasse (aufgrund der Injektion)
			// nicht auf tieferen Ebenen implementiert seien kann.
			var lMethodInfo = GetMethodRecursive(xMethodName, lImpType);

			// Never returns null; callers that test the result for null cannot reach that branch.
			if(lMethodInfo == null)
				throw new MissingMethodException(xType?.Name, xMethodName);

			return lMethodInfo;
		}

		/// <summary>
		/// Loads the Method of the Type xType
		/// </summary>
		/// <param name="xType"></param>
		/// <param name="xMethodName"></param>
		/// <param name="xParameters"></param>
		/// <returns></returns>
		[NotNull]
		public static MethodInfo GetInjectedMethod(
			this Type xType,
			string xMethodName,
			[NotNull] Type[] xParameters)
		{

			if(xParameters == null)
				throw new ArgumentNullException(nameof(xParameters));

			IsInitialized.WaitOne();

			Type lImpType = xType;
			if(TypeManager.TryGetRealType(lImpType, out Type lCoreType))
				lImpType = lCoreType;

			// neu gesucht wird die erste Instanz auf dem Basis-Typen der BusinessObjects, da die überschreibende Klasse (aufgrund der Injektion)
			// nicht auf tieferen Ebenen implementiert seien kann.
			var lMethodInfo = GetMethodRecursive(xMethodName, lImpType, xParameters);

			// Falls back to the first public static method with the same name and parameter count,
			// ignoring parameter types; with overloads of equal arity the choice depends on
			// reflection order.
			if(lMethodInfo == null)
			{
				lMethodInfo = lImpType.GetMethods(BindingFlags.Static | BindingFlags.Public)
					.FirstOrDefault(x => x.Name == xMethodName && x.GetParameters().Length == xParameters.Length);
				if(lMethodInfo == null)
					throw new MissingMethodException(xType?.Name, xMethodName);
			}

			return lMethodInfo;
		}

		private static MethodInfo GetMethodRecursive(string xMethodName, Type xType)
		{
			// Walks up the base types and stops at the first level that declares a matching public
			// method.
			return ObjectExtensions.FindRecursive<Type, MethodInfo>(xType,
				x => x.BaseType,
				x => x.GetMethod(xMethodName),
				x => x != null);
		}

		private static MethodInfo GetMethodRecursive(string xMethodName, Type xType, [NotNull] Type[] xParameters)
		{
			if(xParameters == null)
				throw new ArgumentNullException(nameof(xParameters));

			return ObjectExtensions.FindRecursive<Type, MethodInfo>(xType,
				x => x.BaseType,
				x => x.GetMethod(xMethodName, xParameters),
				x => x != null);
		}

		#endregion

		#region Attribute

		/// <summary>
		/// Gibt das erste Objekt der Attributliste zurück.
		/// <para><code>typeof(BusinessObject).GetCustomAttribute&lt;BusinessObjectAttribute&gt;(false);</code></para>
		/// <para>should return an attribute class instance with ID = "71158FCB-E970-472b-AC7A-0B19073FC5AB"</para>
		/// </summary>
		/// <typeparam name="T">attribute type for example <see cref="PropertyAttribute"/></typeparam>
		/// <param name="xType">type *.GetType()</param>
		/// <param name="xInherit">take attributes from bases classes</param>
		/// <returns></returns>
		public static T GetCustomAttribute<T>(this Type xType,
			bool xInherit = false)
			where T : Attribute => (T)xType.GetCustomAttributes(typeof(T), xInherit).FirstOrDefault();

		#endregion

		#region Methoden, die eigentlich für den Zugriff auf ein Object bestimmt sind

		/// <summary>
		/// Ruft die Methode Delete auf dem BusinessObject ab.
		/// Existiert die Methode nicht, wird eine Exception geworfen
		/// </summary>
		/// <param name="xBO"></param>
		public static void Delete(this IBusinessObjectBase xBO) =>
			xBO.GetType().GetInjectedMethod("Delete").Invoke(null, new object[] { xBO });

		/// <summary>
		/// Lädt ein Objekt anhand der Id
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="xId"></param>
		/// <param name="xClient"></param>
		/// <returns></returns>
		public static T Load<T>(Guid xId, string xClient)
		{
			// GetInjectedMethod throws MissingMethodException instead of returning null, so a
			// missing method surfaces as an exception, not as default(T).
			var lMethodInfo = GetInjectedMethod(typeof(T), "Load", new Type[] { typeof(Guid), typeof(string) });
			if(lMethodInfo == null)
				return default(T);

			object[] lParams = { xId, xClient };
			// Exceptions thrown by the target method arrive wrapped in TargetInvocationException.
			return (T)lMethodInfo.Invoke(null, lParams);
		}

		/// <summary>
		/// Lädt ein Objekt anhand der Id
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="xId"></param>
		/// <returns></returns>
		public static T Load<T>(Guid xId)
		{
			var lMethodInfo = GetInjectedMethod(typeof(T), "Load", new Type[] { typeof(Guid) });
			if(lMethodInfo == null)
				return default(T);

			object[] lParams = { xId };
			return (T)lMethodInfo.Invoke(null, lParams);
		}

		/// <summary>
		/// Lädt eine Objektliste anhand einer Abfrage
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="xQuery"></param>
		/// <returns></returns>
		public static IList<T> LoadList<T>(IQuery xQuery)
		{
			var lMethodInfo = GetInjectedMethod(typeof(T),
				"LoadList", new Type[] { typeof(IQuery) });

			// The "as" cast yields null when the returned list is not an IList<T>.
			return lMethodInfo?.Invoke(null, new object[] { xQuery }) as IList<T>;
		}

		/// <summary>
		/// Lädt eine Objektliste anhand einer Abfrage
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="xQuery"></param>
		/// <param name="xClient"></param>
		/// <returns></returns>
		public static IList<T> LoadList<T>(IQuery xQuery, string xClient)
		{
			var lMethodInfo = GetInjectedMethod(typeof(T), "LoadList", new Type[] { typeof(IQuery), typeof(string) });

			return lMethodInfo?.Invoke(null, new object[] { xQuery, xClient }) as IList<T>;
		}

		#endregion

		#region UrsprungsCode, nicht in BusinessObjectBase gewollt (als Extensionmethoden)

		/// <summary>
		/// Erzeugt ein Business-Object <see cref="xType"/>
		/// </summary>
		/// <param name="xType"></param>
		/// <returns></returns>
		public static IBusinessObjectBase New(this Type xType) => GetInjectedMethod(xType, "New", new Type[0])?.Invoke(null, null) as IBusinessObjectBase;

		public static T New<T>()
		{
			var lMethodInfo = GetInjectedMethod(typeof(T), "New", new Type[0]);
			if(lMethodInfo == null)
				return default(T);

			return (T)lMethodInfo.Invoke(null, null);
		}

		/// <summary>
		/// Erzeugt ein Business-Object <see cref="xType"/>
		/// </summary>
		/// <param name="xType"></param>
		/// <returns></returns>
		/// <param name="xParent"></param>
		/// <param name="xClient"></param>
		/// <returns></returns>
		public static IBusinessObjectBase New(this Type xType, IBusinessObjectBase xParent,
			string xClient) => GetInjectedMethod(xType, "New", new Type[] { typeof(IBusinessObjectBase), typeof(string) })
			?.Invoke(null, new object[] { xParent, xClient }) as IBusinessObjectBase;

		/// <summary>
		/// Liefert eine leere Liste des Business-Object-Typs
		/// </summary>
		/// <param name="xType"></param>
		/// <returns></returns>
		public static IList GetEmptyList(this Type xType)
		{
			// Creates an instance first because GetEmptyList is called as an instance method on
			// it.
			object lObject = New(xType);
			if(lObject == null)
				return null;

			// Looks the method up on xType itself, not on the implementation type, so an interface
			// type must declare GetEmptyList.
			return xType.GetMethod("GetEmptyList")?.Invoke(lObject, new object[0]) as IList;
		}

		/// <summary>
		/// Lädt ein Objekt anhand der Id
		/// </summary>
		/// <param name="xType"></param>
		/// <param name="xId"></param>
		/// <returns></returns>
		public static IBusinessObjectBase Load(this Type xType, Guid xId)
		{
			// A null type gives null here; a type without Load still throws.
			var lMethodInfo = xType != null ? GetInjectedMethod(xType, "Load", new Type[] { typeof(Guid) }) : null;
			if(lMethodInfo == null)
				return null;

			object[] lParams = { xId };
			return (IBusinessObjectBase)lMethodInfo.Invoke(null, lParams);
		}

		/// <summary>
		/// Lädt ein Objekt anhand der Id
		/// </summary>
		/// <param name="xType"></param>
		/// <param name="xId"></param>
		/// <param name="xClient"></param>
		/// <returns></returns>
		public static IBusinessObjectBase Load(this Type xType, Guid xId, string xClient)
		{
			var lMethodInfo = xType != null ? GetInjectedMethod(xType, "Load", new Type[] { typeof(Guid), typeof(string) }) : null;
			if(lMethodInfo == null)
				return null;

			object[] lParams = { xId, xClient };
			return (IBusinessObjectBase)lMethodInfo.Invoke(null, lParams);
		}

		/// <summary>
		/// Lädt eine Liste von Objekten
		/// </summary>
		/// <param name="xType"></param>
		/// <param name="xQuery"></param>
		/// <returns></returns>
		public static IList LoadList(this Type xType, IQuery xQuery) => GetInjectedMethod(xType, "LoadList", new Type[] { typeof(IQuery) })
			?.Invoke(null, new object[] { xQuery }) as IList;

		public static IList LoadList(this Type xType, IQuery xQuery, string xClient) => GetInjectedMethod(xType, "LoadList", new Type[] { typeof(IQuery), typeof(string) })?.Invoke(null, new object[] { xQuery, xClient }) as
			IList;

		public static Type GetType(string xBusinessObjectType)
		{
			// Tries the current assembly and mscorlib first, then retries the name qualified with
			// each loaded assembly.
			Type lType = Type.GetType(xBusinessObjectType);
			if(lType != null)
				return lType;
			foreach(Assembly lAssembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				// Each try uses the full assembly name, so the first loaded assembly that contains
				// the type wins.
				lType = Type.GetType(xBusinessObjectType + "," + lAssembly.GetName());
				if(lType != null)
					return lType;
			}

			return null;
		}

		public static Type GetTypeFromFriendlyName(string xTypeName)
		{
			// Only assemblies whose name ends in ".Core" are searched; GetTypes throws if one of
			// them cannot load all its types.
			return AppDomain.CurrentDomain.GetAssemblies()
				.Where(x => x.GetName().Name.EndsWith(".Core"))
				.SelectMany(x => x.GetTypes())
				.FirstOrDefault(x => x.FriendlyTypeName() == xTypeName);
		}

		public static IBusinessObjectBase LoadObject(string xType, Guid xID)
		{
			Type lType = GetType(xType);

			if(lType != null)
				return Load(lType, xID);

			return null;
		}

		public static TValue GetPropertyValue<TObject, TValue>(this TObject xObject,
			Expression<Func<TObject, TValue>> xFunc)
			where TObject : IBusinessObjectBase
		{
			// Only a direct member access such as x => x.Name is supported; a body wrapped in a
			// conversion, e.g. boxing to object, is not a MemberExpression and yields default.
			if(!(xFunc.Body is MemberExpression lMemberExpr))
				return default(TValue); // keine MemberExpression

			if(!(lMemberExpr.Member is PropertyInfo lPropertyInfo))
				return default(TValue); // kein PropertyInfo

			return xObject.GetPropertyValue<TValue>(lPropertyInfo.Name);
		}

		public static IEnumerable<Type> GetAllInterfaces(this Type xType)
		{
			return new[] { xType }.Concat(xType.GetInterfaces());
		}

		public static IEnumerable<PropertyInfo> GetAllProperties(this Type xType)
		{
			// Names already seen are skipped, so the class property hides an interface property of
			// the same name; the first one found wins.
			var hashSet = new HashSet<string>();
			foreach(var propertyInfo in xType.GetProperties())
				if(hashSet.Add(propertyInfo.Name))
					yield return propertyInfo;

			// Recursion repeats over inherited interfaces, but the name set keeps each name only
			// once.
			foreach(var interfaceType in xType.GetInterfaces())
				foreach(var propertyInfo in GetAllProperties(interfaceType))
					if(hashSet.Add(propertyInfo.Name))
						yield return propertyInfo;
		}

		public static IEnumerable<PropertyInfo> GetAllProperties(this Type xType, BindingFlags xFlags)
		{
			var hashSet = new HashSet<string>();
			foreach(var propertyInfo in xType.GetProperties(xFlags))
				if(hashSet.Add(propertyInfo.Name))
					yield return propertyInfo;

			foreach(var interfaceType in xType.GetInterfaces())
				foreach(var propertyInfo in GetAllProperties(interfaceType, xFlags))
					if(hashSet.Add(propertyInfo.Name))
						yield return propertyInfo;
		}

		public static EPropertyType GetPropertyType(this PropertyInfo xPropertyInfo)
		{
			EPropertyType lType = xPropertyInfo.Name.GetPropertyType();
			// Names classified by the string overload win; only ordinary user properties are
			// refined by whether they have a public setter.
			if(lType != EPropertyType.User)
				return lType;
			// A property without a public setter is reported as readable only.
			if(xPropertyInfo.GetSetMethod() == null)
				return EPropertyType.UserReadable;

			return EPropertyType.User;
		}

		public static EPropertyType GetPropertyType(this string xPropertyName)
		{
			EPropertyType lPropertyType;
			// Any name starting with "ID", such as "IDKunde", counts as a system field before the
			// list below is checked.
			if(xPropertyName.StartsWith("ID"))
				lPropertyType = EPropertyType.System;
			else
				switch(xPropertyName)
				{
					case "Password":
						lPropertyType = EPropertyType.UserWritable;
						break;
					case "UserNeu":
					case "UserEdit":
					case "DatumNeu":
					case "DatumEdit":
						lPropertyType = EPropertyType.UserReadable;
						break;
					case "Error":
					case "IsDirty":
					case "IsNew":
					case "Client":
					case "IsDummyObjectForSearch":
					case "IsDeleted":
					case "LogDeletion":
					case "GetReference":
					case "SetReference":
					case "IsAccessible":
					case "IsEvidence":
					case "IsLocallyLockedEvidence":
					case "ObjectDataStore":
					case "AutoNummernVergabe":
					case "ByPassReadonly":
					case "DependentForeignKeyReferences":
					case "ReadOnly":
					case "Attributes":
					case "GotDirty":
					case "GotNew":
					case "IgnoreIdentityField":
					case "LogChanges":
					case "NestedObjectList":
					case "RealIdentity":
					case "RelatedPropertyInfos":
					case "Rules":
					case "AlwaysWritableProperties":
					case "AlwaysWritablePropertiesWhenRevisioned":
						lPropertyType = EPropertyType.System;
						break;
					default:
						lPropertyType = EPropertyType.User;
						break;
				}

			return lPropertyType;
		}

		#endregion
	}
}
