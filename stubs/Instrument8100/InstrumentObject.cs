// Demo stand-in of the instrument: the object kept at one instrument path, and the proxy that
// lets the program use it through any of the instrument's interfaces.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	/// <summary>
	/// The object at one instrument path. It keeps what the program writes and answers what it
	/// reads: property values (named by the member, plus the arguments of Get/Set methods),
	/// GetAvailableX lists (the values of the enum the list type names), member states and
	/// ranges, and its object state (deactivated when the current test tree lacks the path).
	/// The program reaches it through an <see cref="InstrumentObjectProxy"/>, which hands every
	/// interface call to <see cref="Call"/>; the derived classes add what needs real behaviour.
	/// </summary>
	public class InstrumentObject : MarshalByRefObject
	{
		#region Members

		/// <summary>The instrument that owns this object.</summary>
		protected Instrument			m_instrument;
		/// <summary>The path of this object.</summary>
		protected string				m_path;
		/// <summary>Values written by the program or set by the instrument, keyed by member.</summary>
		protected Hashtable				m_values		= new Hashtable();
		/// <summary>The interfaces the program called this object through.</summary>
		private ArrayList				m_interfaces	= new ArrayList();
		/// <summary>The types of the plain members read so far, keyed by member (a report reads them again).</summary>
		private Hashtable				m_readTypes		= new Hashtable();
		private InstrumentObjectProxy	m_proxy;

		/// <summary>Error code of a refused write (E_INVALIDARG).</summary>
		public const int E_INVALIDARG	= unchecked((int)0x80070057);

		#endregion

		#region Construction

		/// <summary>
		/// Object at the given path of the given instrument.
		/// </summary>
		public InstrumentObject(Instrument instrument, string path)
		{
			m_instrument	= instrument;
			m_path			= path;
		}

		#endregion

		#region Properties

		/// <summary>The path of this object.</summary>
		public string ObjectPath
		{
			get { return m_path; }
		}

		/// <summary>The proxy that makes this object castable to the instrument interfaces.</summary>
		public InstrumentObjectProxy Proxy
		{
			get
			{
				if (m_proxy == null)
					m_proxy = new InstrumentObjectProxy(this);
				return m_proxy;
			}
		}

		/// <summary>What the program holds: the transparent proxy of this object.</summary>
		public object Instance
		{
			get { return Proxy.GetTransparentProxy(); }
		}

		/// <summary>The instrument that owns this object.</summary>
		internal Instrument Owner
		{
			get { return m_instrument; }
		}

		#endregion

		#region Call dispatch

		/// <summary>
		/// Answers a call made through an interface: get_/set_ of a property, Get/SetX(keys...),
		/// GetAvailableX(), GetMemberState, GetMemberMin/MaxValue, GetObjectState, list access,
		/// and any other method as an action (see <see cref="Action"/>).
		/// </summary>
		public object Call(MethodInfo method, object[] args)
		{
			string name		= method.Name;
			Type type		= method.ReturnType;
			if (!m_interfaces.Contains(method.DeclaringType))
				m_interfaces.Add(method.DeclaringType);

			if (name.StartsWith("get_"))
			{
				if (args.Length != 0 && name == "get_Item")
					return ItemAt(args[0], type);
				return GetMember(name.Substring(4) + Key(args, args.Length), type);
			}
			if (name.StartsWith("set_"))
			{
				SetMember(name.Substring(4) + Key(args, args.Length - 1), args[args.Length - 1]);
				return null;
			}
			if (name.StartsWith("add_") || name.StartsWith("remove_"))
				return null;

			switch (name)
			{
				case "GetMemberState":
					return MemberState((string)args[0], type);
				case "GetObjectState":
					return ObjectState(type);
				case "GetMemberMinValue":
					return Limit((string)args[0], false);
				case "GetMemberMaxValue":
					return Limit((string)args[0], true);
				case "GetEnumerator":
					return Items.GetEnumerator();
			}

			object result = Action(name, args, type);
			if (result != null)
				return type == typeof(void) ? null : result;
			if (name.StartsWith("GetAvailable"))
				return AvailableList(method);
			if (name.StartsWith("Get") && type != typeof(void))
				return GetMember(name.Substring(3) + Key(args, args.Length), type);
			if (name.StartsWith("Set") && args.Length > 0)
			{
				SetMember(name.Substring(3) + Key(args, args.Length - 1), args[args.Length - 1]);
				return null;
			}
			m_instrument.Notify(this);
			return DefaultValue(name, type);
		}

		/// <summary>
		/// The member key of a value read or written with arguments, e.g. Alarm[rsaLof].
		/// </summary>
		protected static string Key(object[] args, int count)
		{
			string key = string.Empty;
			for (int i = 0; i < count; i++)
				key += "[" + Convert.ToString(args[i]) + "]";
			return key;
		}

		#endregion

		#region Values

		/// <summary>
		/// Value of a member: computed by the object, else stored, else the default.
		/// </summary>
		protected object GetMember(string member, Type type)
		{
			if (type.IsValueType || type == typeof(string))
				m_readTypes[member] = type;
			object value = Compute(member, type);
			if (value == null)
				value = m_values[member];
			if (value == null)
			{
				value = DefaultValue(member, type);
				if (value != null && (type.IsValueType || type == typeof(string)))
					m_values[member] = value;
			}
			return ChangeType(value, type);
		}

		/// <summary>
		/// Stores a member written by the program; a number out of the member's range or a text
		/// longer than its maximum is refused with a COMException.
		/// </summary>
		protected void SetMember(string member, object value)
		{
			double min, max;
			if (value != null && GetRange(member, out min, out max))
			{
				double checkedValue = value is string ? ((string)value).Length : 
					(value is IConvertible && !(value is Enum) && !(value is bool) ? Convert.ToDouble(value) : min);
				if (checkedValue < min || checkedValue > max)
					throw new COMException(string.Format("{0}: value out of range [{1}, {2}]", member, min, max), E_INVALIDARG);
			}
			m_values[member] = value;
			Changed(member);
			m_instrument.Notify(this);
		}

		/// <summary>
		/// Value the object computes itself (statistics, test state); null when it keeps none.
		/// </summary>
		protected virtual object Compute(string member, Type type)
		{
			return null;
		}

		/// <summary>
		/// Called after the program wrote a member.
		/// </summary>
		protected virtual void Changed(string member)
		{
			m_instrument.OnMemberChanged(this, member);
		}

		/// <summary>
		/// Runs a method that is not a plain read or write (ResetStatistics, Mount, AddChild...);
		/// returns null when the generic handling applies.
		/// </summary>
		protected virtual object Action(string name, object[] args, Type type)
		{
			return m_instrument.OnAction(this, name, args, type);
		}

		/// <summary>
		/// Value of a member nobody has written yet: for enums the first value, for numbers the
		/// lower limit or 0, "" for texts, the sub-object at path/member for interfaces, an empty
		/// list for list types.
		/// </summary>
		protected object DefaultValue(string member, Type type)
		{
			if (type == typeof(void))
				return null;
			if (type == typeof(string))
				return string.Empty;
			if (type == typeof(bool))
				return false;
			if (type == typeof(DateTime))
				return DateTime.UtcNow;
			if (type.IsEnum)
			{
				Array values = Enum.GetValues(type);
				return values.Length != 0 ? values.GetValue(0) : Enum.ToObject(type, 0);
			}
			if (type.IsPrimitive || type == typeof(decimal))
			{
				double min, max;
				return Convert.ChangeType(GetRange(member, out min, out max) ? min : 0, type);
			}
			if (type.IsArray)
				return Array.CreateInstance(type.GetElementType(), 0);
			if (IsList(type))
				return new InstrumentList(m_instrument, m_path + "/" + member, new ArrayList(), 0).Instance;
			if (type.IsInterface || typeof(InstrumentObject).IsAssignableFrom(type))
				return m_instrument.GetObject(m_path + "/" + member);
			return null;
		}

		/// <summary>
		/// Converts a kept value to the type the caller expects (enums kept as numbers or names).
		/// </summary>
		protected static object ChangeType(object value, Type type)
		{
			if (value == null || type == typeof(void) || type.IsInstanceOfType(value) || RemotingServices.IsTransparentProxy(value))
				return value;
			if (type.IsEnum)
			{
				if (value is string)
					return Enum.Parse(type, (string)value);
				return Enum.ToObject(type, Convert.ToInt64(value));
			}
			if (type == typeof(string))
				return Convert.ToString(value);
			if (value is IConvertible && (type.IsPrimitive || type == typeof(decimal)))
				return Convert.ChangeType(value, type);
			return value;
		}

		/// <summary>
		/// True for the instrument's list types (IXxxList and the list classes).
		/// </summary>
		protected static bool IsList(Type type)
		{
			return (type.IsInterface && type.Name.EndsWith("List")) || typeof(InstrumentList).IsAssignableFrom(type);
		}

		/// <summary>
		/// The list GetAvailableX returns: every value of the enum of the matching member X
		/// (GetAvailableAlarmTypes -> AlarmType, GetAvailableErrorTypes(mode) -> GetErrorType),
		/// else of the enum the list type names (IPatternList -> EPattern).
		/// </summary>
		protected object AvailableList(MethodInfo method)
		{
			string member = method.Name.Substring("GetAvailable".Length);
			string[] candidates = new string[] { member, member.TrimEnd('s'), member.EndsWith("es") ? member.Substring(0, member.Length - 2) : member };
			ArrayList interfaces = new ArrayList(m_interfaces);
			interfaces.Add(method.DeclaringType);
			interfaces.AddRange(method.DeclaringType.GetInterfaces());
			foreach (string candidate in candidates)
			{
				foreach (Type type in interfaces)
				{
					PropertyInfo property = type.GetProperty(candidate);
					if (property != null && property.PropertyType.IsEnum)
						return EnumList(property.PropertyType, method.ReturnType);
					MethodInfo getter = type.GetMethod("Get" + candidate);
					if (getter != null && getter.ReturnType.IsEnum)
						return EnumList(getter.ReturnType, method.ReturnType);
				}
			}
			return AvailableList(method.ReturnType);
		}

		/// <summary>
		/// The list of every value of the enum the list type names (IAlarmTypeList -> EAlarmType,
		/// in the list type's namespace); empty when there is no such enum.
		/// </summary>
		protected object AvailableList(Type listType)
		{
			Type enumType = null;
			if (listType.Name.StartsWith("I") && listType.Name.EndsWith("List"))
				enumType = listType.Assembly.GetType(listType.Namespace + ".E" + listType.Name.Substring(1, listType.Name.Length - 5));
			return EnumList(enumType, listType);
		}

		/// <summary>
		/// A list of the values of an enum (each value once, equal aliases counted once).
		/// </summary>
		private object EnumList(Type enumType, Type listType)
		{
			ArrayList items = new ArrayList();
			if (enumType != null && enumType.IsEnum)
			{
				foreach (object value in Enum.GetValues(enumType))
				{
					if (!items.Contains(value))
						items.Add(value);
				}
			}
			return new InstrumentList(m_instrument, m_path + "/Available" + listType.Name, items, 0).Instance;
		}

		/// <summary>
		/// Value kept for a member (null when nothing was written or read yet).
		/// </summary>
		public object GetValue(string member)
		{
			return m_values[member];
		}

		/// <summary>
		/// Keeps a value set by the instrument itself (no range check, no notification).
		/// </summary>
		public void SetValue(string member, object value)
		{
			m_values[member] = value;
		}

		/// <summary>
		/// The values a report shows: the kept values, and the members read so far as the object
		/// computes them now (what their page shows).
		/// </summary>
		public virtual Hashtable ReportValues()
		{
			Hashtable values = (Hashtable)m_values.Clone();
			foreach (string member in new ArrayList(m_readTypes.Keys))
			{
				object value = Compute(member, (Type)m_readTypes[member]);
				if (value != null)
					values[member] = value;
			}
			return values;
		}

		/// <summary>
		/// The members kept so far.
		/// </summary>
		public ICollection Members
		{
			get { return m_values.Keys; }
		}

		/// <summary>
		/// The default value of a member of the given type (see DefaultValue).
		/// </summary>
		public object DefaultFor(string member, Type type)
		{
			return DefaultValue(member, type);
		}

		#endregion

		#region States and ranges

		/// <summary>State of a member.</summary>
		public EObjectState GetMemberState(string member)
		{
			return (EObjectState)MemberState(member, typeof(EObjectState));
		}

		/// <summary>State of the object.</summary>
		public EObjectState GetObjectState()
		{
			return (EObjectState)ObjectState(typeof(EObjectState));
		}

		/// <summary>Lower limit of a member.</summary>
		public object GetMemberMinValue(string member)
		{
			return Limit(member, false);
		}

		/// <summary>Upper limit of a member.</summary>
		public object GetMemberMaxValue(string member)
		{
			return Limit(member, true);
		}

		/// <summary>
		/// State of a member: read-write unless the object says otherwise.
		/// </summary>
		protected virtual object MemberState(string member, Type type)
		{
			return Instrument.StateValue(type, "OBJECT_STATE_READ_WRITE", "osReadWrite");
		}

		/// <summary>
		/// State of the whole object: deactivated when the current test tree does not have it.
		/// </summary>
		protected object ObjectState(Type type)
		{
			if (m_instrument.IsActivePath(m_path))
				return Instrument.StateValue(type, "OBJECT_STATE_READ_WRITE", "osReadWrite");
			return Instrument.StateValue(type, "DEACTIVATED");
		}

		/// <summary>
		/// Lower or upper limit of a member, boxed as the member's type.
		/// </summary>
		protected object Limit(string member, bool upper)
		{
			double min, max;
			if (!GetRange(member, out min, out max))
			{
				min = 0;
				max = int.MaxValue;
			}
			Type type = MemberType(member);
			if (type == null || !(type.IsPrimitive || type == typeof(decimal)))
				type = member.EndsWith("Rate") ? typeof(double) : typeof(int);
			// A 32-bit value above int.MaxValue is given as the int of the same bits.
			if (type == typeof(int) && upper && max > int.MaxValue)
				return unchecked((int)(uint)max);
			return Convert.ChangeType(upper ? max : min, type);
		}

		/// <summary>
		/// The type of a member, from the interfaces the program used this object through and
		/// from the object's class.
		/// </summary>
		protected Type MemberType(string member)
		{
			ArrayList types = new ArrayList(m_interfaces);
			types.Add(GetType());
			foreach (Type type in types)
			{
				PropertyInfo property = type.GetProperty(member);
				if (property != null)
					return property.PropertyType;
				MethodInfo method = type.GetMethod("Get" + member);
				if (method != null)
					return method.ReturnType;
			}
			return null;
		}

		/// <summary>
		/// The range of the members that have one: error rates, error amounts, trace texts
		/// (characters), overhead bytes, sequence indicators, time settings, the user pattern
		/// number and values, and the PDH spare bits.
		/// </summary>
		protected virtual bool GetRange(string member, out double min, out double max)
		{
			min = 0;
			max = 0;
			if (member.EndsWith("ErrorRate"))
			{
				min = 1e-9;
				max = 1e-2;
			}
			else if (member.StartsWith("AmountOf") || member.EndsWith("Amount"))
			{
				min = 1;
				max = 1000;
			}
			else if (member.IndexOf("Trace") != -1 && member.IndexOf("Format") == -1 && member.IndexOf("Status") == -1)
				max = member.IndexOf("16") != -1 ? 15 : 62;
			else if (member == "PointerIncrementCount" || member == "PointerDecrementCount")
			{
				min = 1;
				max = 9999;
			}
			else if (member == "NewPointerValue" || member == "CurrentPointerValue")
				max = Loopback.PointerRange - 1;
			else if (member.IndexOf("SequenceIndicator") != -1)
				max = 255;
			else if (member == "InternalPacketSize")
			{
				// The client's Ethernet frames, in bytes.
				min = 64;
				max = 1518;
			}
			else if (member.EndsWith("ManagementFrameInterval"))
			{
				// The period of the client management frames, in milliseconds (the program asks
				// its limits as ClientManagementFrameInterval).
				min = 100;
				max = 1000;
			}
			else if (member.EndsWith("Period") || member.EndsWith("Time"))
				max = 86400000;
			else if (member.Length <= 3 || member.StartsWith("OhByte"))
				max = 255;
			else if (member == "CurrentUserPatternIndex")
			{
				min = 1;
				max = 10;
			}
			else if (member.StartsWith("UserPattern") && member.IndexOf('[') == -1)
				max = uint.MaxValue;	// the 32 bits of a user pattern (UserPattern1 to 10)
			else if (member.StartsWith("SpareBit"))
			{
				// A spare-bit field holds its bits; its mask is the one value of the mask member.
				max = SpareBitMask(member);
				min = member.EndsWith("Mask") ? max : 0;
			}
			else
				return false;
			return true;
		}

		/// <summary>
		/// The mask of a PDH spare-bit field (SpareBitSa4 or SpareBitSa4Mask), one bit a spare
		/// bit: E1 Si0 and Si1 one bit, Sa4 to Sa8 the four of a sub-multiframe, TS16 frame 0
		/// bits 5, 7 and 8; E2 (G.742) and E3 (G.751) bit 12; E4 (G.751) bits 14 to 16.
		/// </summary>
		protected int SpareBitMask(string member)
		{
			string field = member.Substring("SpareBit".Length).Replace("Mask", string.Empty);
			if (field.StartsWith("Sa"))
				return 15;
			if (field == "Ts16" || (field == "G751" && m_path.IndexOf("/E4[") != -1))
				return 7;
			return 1;
		}

		#endregion

		#region Lists

		/// <summary>The items of a list object (empty for other objects).</summary>
		protected virtual IList Items
		{
			get { return new ArrayList(); }
		}

		/// <summary>Item of a list object at the given index.</summary>
		protected virtual object ItemAt(object index, Type type)
		{
			return GetMember("Item" + Key(new object[] { index }, 1), type);
		}

		#endregion

		/// <summary>
		/// Keeps the object for the life of the program (it is reached through its proxy).
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	/// <summary>
	/// A list the instrument returns (available values, children, data paths, log records).
	/// </summary>
	public class InstrumentList : InstrumentObject
	{
		private IList	m_items;
		private int		m_firstIndex;

		/// <summary>
		/// List of the given items; firstIndex is the index of the first item (0 or 1).
		/// </summary>
		public InstrumentList(Instrument instrument, string path, IList items, int firstIndex) : base(instrument, path)
		{
			m_items			= items;
			m_firstIndex	= firstIndex;
		}

		/// <summary>Number of items.</summary>
		public int Count
		{
			get { return m_items.Count; }
		}

		/// <summary>Item at the given index.</summary>
		public object this[int index]
		{
			get { return m_items[index - m_firstIndex]; }
		}

		/// <summary>The items.</summary>
		protected override IList Items
		{
			get { return m_items; }
		}

		/// <summary>Count is read through the list interfaces as well.</summary>
		protected override object Compute(string member, Type type)
		{
			if (member == "Count")
				return m_items.Count;
			return null;
		}

		/// <summary>
		/// Item at the given index, in the list's first-index convention; an object list answers
		/// null past its end (the program checks an item for null before it uses it).
		/// </summary>
		protected override object ItemAt(object index, Type type)
		{
			int position = Convert.ToInt32(index) - m_firstIndex;
			if (!type.IsValueType && (position < 0 || position >= m_items.Count))
				return null;
			return ChangeType(m_items[position], type);
		}
	}

	/// <summary>
	/// Proxy of an instrument object: its transparent proxy can be cast to every interface of
	/// the instrument and to the object's own class. Interface calls are answered by the
	/// object's <see cref="InstrumentObject.Call"/>, calls to the class's own members are
	/// executed on the object; the recorder proxy it derives from records both.
	/// </summary>
	public class InstrumentObjectProxy : RecorderProxy, IRemotingTypeInfo
	{
		private InstrumentObject m_object;

		/// <summary>
		/// Proxy of the given object.
		/// </summary>
		public InstrumentObjectProxy(InstrumentObject instrumentObject) : base(instrumentObject)
		{
			m_object = instrumentObject;
		}

		/// <summary>
		/// Answers a call made through the transparent proxy (the recorder proxy records it).
		/// </summary>
		protected override IMethodReturnMessage Forward(IMethodCallMessage call)
		{
			MethodInfo method = call.MethodBase as MethodInfo;
			if (method == null || !method.DeclaringType.IsInterface)
				return base.Forward(call);
			try
			{
				object result;
				lock (Instrument.SyncRoot)
				{
					result = m_object.Call(method, call.Args);
				}
				return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
			}
			catch (TargetInvocationException e)
			{
				return new ReturnMessage(e.InnerException, call);
			}
			catch (Exception e)
			{
				return new ReturnMessage(e, call);
			}
		}

		/// <summary>
		/// A script gets the object from the instrument by its path.
		/// </summary>
		protected internal override object GetSource(out string method, out object[] parameters)
		{
			method		= "GetInterfaceInstance";
			parameters	= new object[] { m_object.ObjectPath };
			return m_object.Owner;
		}

		#region IRemotingTypeInfo Members

		/// <summary>
		/// The object's class, every interface of the instrument and IEnumerable (the lists) are
		/// accepted.
		/// </summary>
		public bool CanCastTo(Type fromType, object o)
		{
			if (fromType.IsAssignableFrom(m_object.GetType()) || fromType == typeof(IEnumerable))
				return true;
			return fromType.IsInterface && fromType.Namespace != null && 
				(fromType.Namespace.StartsWith("Ralsanex.Protocol.SonetSdh.Instrument8100") || fromType.Namespace.StartsWith("Ralsanex.Kernos.Instrument"));
		}

		/// <summary>Name of the object's class.</summary>
		public string TypeName
		{
			get { return m_object.GetType().AssemblyQualifiedName; }
			set { }
		}

		#endregion
	}
}
