/*
 * Validates plugin configuration held in a ConfigMapper and applies it to the properties declared
 * by the interfaces a concrete config class implements. The constructor reflects over those
 * interfaces once per concrete type and caches per-property attribute data in a static table.
 * Update walks that cached list, either loading every value at start-up or applying partial
 * updates under a permission mode. It checks fixed and inherited limits and gathers all errors
 * into one exception. MapQuota turns quota-marked values into ResourceQuotaData records; map must
 * be assigned before any of these calls.
 */
using System;
using System.Collections;
using System.Reflection;
using Minonex.Lib.WVH;
using Minonex.ResourceManager;

namespace Minonex.WVH.ServicePlugin
{

	/// <summary>
	/// Old and new value of one property; Update returns these by name, with newVal null when a
	/// value was cleared.
	/// </summary>
	public class ConfigChange {
		public Object oldVal;
		public Object newVal;

		public ConfigChange(Object oldVal, Object newVal) {
			this.oldVal = oldVal;
			this.newVal = newVal;
		}
	}

	public class PluginConfig : IPluginConfig {
			
		/// <summary>
		/// Attribute data for one interface property, read once by the constructor; perms maps each
		/// non-initial UpdateMode to whether that mode may change the property.
		/// </summary>
		public class PropInfo {
			public PropertyInfo info;
			public bool missingOK;
			public DefaultAttribute defval;
			public OULimitedAttribute ouLimit;
			public ParentLimitedAttribute parentLimit;
			public ISPLimitedAttribute ispLimit;
			public LimitAttribute[] limits;
			public QuotaAttribute quota;
			public Hashtable perms = new Hashtable();
			public bool skip;	// any strange types, etc.
			public bool system;	// never read from config file
			public string description;
		}

		/// <summary>
		/// Cached reflection result for one concrete type, shared by all its instances.
		/// </summary>
		private class IntfInfo {
			public InstanceQuotaAttribute instance;
			public QuotaGroupAttribute group;
			public ArrayList properties;
		};

		private static Hashtable intfInfoTable = new Hashtable();

		/// <summary>
		/// Raw values by name; Update also writes derived limit keys into it.
		/// </summary>
		public ConfigMapper map;
		public ArrayList properties;
		IntfInfo intfInfo;
		public bool ContainsKey(string key) {
			return map.ContainsKey(key);
		}
                
		private static bool CheckAttrib(PropertyInfo p, Type t) {
			object[] att = p.GetCustomAttributes(t,true);
			return att.Length != 0;
		}

		private static Attribute GetAttrib(MemberInfo m, Type t) {
			object[] atts = m.GetCustomAttributes(t, true);
			if (atts.Length > 0) return (Attribute)atts[0];
			else return null;
		}

		// dodge cases where we get DateTime/String, etc.
		private static Object FixType(Object o, Type type) {
			// Converts through IConvertible when the runtime type differs, e.g. the string "5"
			// with type int becomes 5. Other values pass through unchanged, and a failed
			// conversion throws.
			if (o == null) return null;
			if (o.GetType() != type) {
				IConvertible ic = o as IConvertible;
				if (ic != null) o = ic.ToType(type,null);
			}
			return o;
		}
			
		/// <summary>
		/// Records the limit this mode sets for lower modes under name + "__" + attr.type +
		/// "limit". An explicit limit key in source wins; otherwise the source's own value for name
		/// becomes the limit, and with neither nothing is stored.
		/// </summary>
		private void SetInheritedLimit(string name, LimitedAttribute attr, ConfigMapper source, PropertyInfo p) {
			if (attr == null) return;
			string limitKey = name + "__" + attr.type + "limit";
			if (source.ContainsKey(limitKey)) {
				map[limitKey] = FixType(source[limitKey],p.PropertyType);
			} else if (source.ContainsKey(name)) {
				map[limitKey] = FixType(source[name],p.PropertyType);
			}
		}

		/// <summary>
		/// Tests val against a limit stored by a higher mode; when no value is stored there, no
		/// check is made.
		/// </summary>
		private void CheckInheritedLimit(string name, LimitedAttribute attr, Object val) {
			if (attr == null) return;
			CheckLimit(name + "__" + attr.type + "limit", name, attr.max, val, true);
		}
		/// <summary>
		/// A string limitObj is treated as a map key, and a missing value skips the check.
		/// Otherwise the limit is converted to val's type and compared: with max, limit 10 and val
		/// 12 fails while val 10 passes; without max the direction reverses. A failure is ignored
		/// when the limit (max) or the value (min) is negative; a non-numeric one still throws.
		/// </summary>
		private void CheckLimit(Object limitObj, string name, bool max, Object val, bool adminLimit) {
			Object origLimit = limitObj;
			if (limitObj is string) {
				limitObj = map[(string)limitObj];
				if (limitObj == null) return;
			}
			limitObj = FixType(limitObj,val.GetType());
			IComparable c1 = (IComparable)limitObj;
			int ret = c1.CompareTo(val);
			if ((max && ret >= 0) || (!max && ret <= 0)) return;
			try {
				// negative values represent limitType; ignore message
				if (Convert.ToDouble(max ? limitObj : val) < 0) return;
			} catch {
			}
			// Booleans show the limit's own value; other types show the bound and the original
			// limit or key name.
			string oper;
			if (c1.GetType() == typeof(Boolean)) {
				oper = c1.ToString();
			} else {
				oper = (max ? " less than or equal to " : 
					" greater than or equal to ") + "'" + origLimit.ToString() + "'";
			}
			if (adminLimit)
				throw new ConfigChangeViolatesAdminLimitException(name,oper);
			throw new ConfigChangeViolatesLimitException(name,oper);
		}

		// quick & dirty test for equality of float/string arrays,etc.
		private bool MinonexEquals(Object left, Object right) {
			// Two ArrayLists of equal length match when their items are Equals pairwise in order;
			// left must not be null.
			if (left.Equals(right)) return true;
			ArrayList alLeft = left as ArrayList;
			ArrayList alRight = right as ArrayList;
			if (alLeft != null && alRight != null) {
				if(alLeft.Count != alRight.Count) return false;
				for(int i=0;i < alLeft.Count; i++) {
					Object lo = alLeft[i];
					Object ro = alRight[i];
					if (!lo.Equals(ro)) return false;
				}
				return true;
			}
			return false;
		}
	
		/// <summary>
		/// Reflection runs only when this concrete type has no cached entry; later instances reuse
		/// that entry, so every instance of a type shares one properties list.
		/// </summary>
		public PluginConfig() {
			// this should be shared state of derived objects
			Type thisType = this.GetType();
			lock (intfInfoTable) { intfInfo = (IntfInfo)intfInfoTable[thisType]; }
			if (intfInfo == null) {
				properties = new ArrayList();
				intfInfo = new IntfInfo();
				intfInfo.properties = properties;
				Type[] interfaces = thisType.GetInterfaces();

				//loop through the properties of each interface
				foreach (Type iFace in interfaces) {
					if (intfInfo.group == null) intfInfo.group = (QuotaGroupAttribute)GetAttrib(iFace,typeof(QuotaGroupAttribute));
					if (intfInfo.instance == null) intfInfo.instance = (InstanceQuotaAttribute)GetAttrib(iFace,typeof(InstanceQuotaAttribute));
					PropertyInfo[] props = iFace.GetProperties();
					foreach (PropertyInfo prop in props) {
						PropInfo pInfo = new PropInfo();
						pInfo.info = prop;
						pInfo.missingOK = CheckAttrib(prop, typeof(OptionalAttribute));
						pInfo.system = CheckAttrib(prop, typeof(SystemGeneratedAttribute));
						pInfo.skip = CheckAttrib(prop, typeof(NoValidateAttribute));
						pInfo.defval = (DefaultAttribute)GetAttrib(prop, typeof(DefaultAttribute));
						// Update rejects any mode missing from perms as an internal error.
						pInfo.perms[UpdateMode.User] = CheckAttrib(prop, typeof(UserModifiableAttribute));
						pInfo.perms[UpdateMode.OU] = CheckAttrib(prop, typeof(OUModifiableAttribute));
						pInfo.perms[UpdateMode.Parent] = CheckAttrib(prop, typeof(ParentModifiableAttribute));
						pInfo.perms[UpdateMode.ISP] = CheckAttrib(prop, typeof(ISPModifiableAttribute));
						pInfo.ouLimit = (OULimitedAttribute)GetAttrib(prop,typeof(OULimitedAttribute));
						pInfo.parentLimit = (ParentLimitedAttribute)GetAttrib(prop,typeof(ParentLimitedAttribute));
						pInfo.ispLimit = (ISPLimitedAttribute)GetAttrib(prop,typeof(ISPLimitedAttribute));
						pInfo.quota = (QuotaAttribute)GetAttrib(prop, typeof(QuotaAttribute));
						pInfo.limits = (LimitAttribute[])prop.GetCustomAttributes(
							typeof(LimitAttribute),true);
						DescriptionAttribute description = 
							(DescriptionAttribute)GetAttrib(prop,typeof(DescriptionAttribute));
						if (description != null) pInfo.description = description.desc;
						properties.Add(pInfo);
					}
				}
				lock (intfInfoTable)
					intfInfoTable[thisType] = intfInfo; 
			}
			// make available, in case we did a clone
			properties = intfInfo.properties;
		}

		// Checks values & updates appropriately, returns map of changed values.
		// You can either update on initial or partial (with a EDictionary).
		public IDictionary Update(UpdateMode v, EDictionary updates) {
			// Errors from each property and each unknown key are collected and thrown together at
			// the end, so one bad value does not stop the rest. Only partial updates record
			// changes.
			Hashtable changes = new Hashtable();
			SDPException exnWrapper = new SDPMultipleException();
			ArrayList fieldsLeft;
			v &= ~UpdateMode.Actions; // screen it out
			// Initial mode reads every property from map and checks every map key against the
			// known properties. Other modes handle only the keys in updates, and a null updates
			// yields an empty result.
			if (v == UpdateMode.Initial) { 
				// Make a list of what was supplied in the Config file
				fieldsLeft = new ArrayList(map.Keys);
			} else {	// other
				if (updates == null) return changes;
				fieldsLeft = new ArrayList(updates.Keys);
			}
			foreach(PropInfo prop in properties) {
				string name = prop.info.Name;
				Type type = prop.info.PropertyType;
				try {
					// The name is removed before the skip test, so skipped properties still count
					// as known; keys left over are reported as unknown.
					fieldsLeft.Remove(name);	// don't check for unknown fields
					if (prop.skip) continue; 	// config doesn't directly map to a value
					if (v == UpdateMode.Initial) { 
						// Check for new value or default
						if (!prop.system) {
							if (map.ContainsKey(name) && map[name] != null) {
								try {
									Object o = FixType(map[name],type);
									prop.info.SetValue(this,o,null);
								} catch (Exception e) {
									throw new ConfigItemWrongTypeException(name, type.Name, e);
								}
							} else if (prop.defval != null && !map.ContainsKey(name)) {
								// A default applies only when the key is absent; a key present
								// with a null value falls through to the missing check.
								Object o = FixType(prop.defval.val,type);
								prop.info.SetValue(this,o,null);
								
							} else if (!prop.missingOK)
								throw new ConfigItemMissingException(name);
							// Limits are checked against the raw map value, then the parent limit
							// is recorded for later partial updates.
							if (map[name] != null) {
								foreach (LimitAttribute l in prop.limits) { 
									CheckLimit(l.limit, name, l.max, map[name],false);
								}
								SetInheritedLimit(name, prop.parentLimit, map, prop.info);
							}
						}
					} else {	// Check for Change to existing value
						if (!prop.perms.ContainsKey(v))
							throw new InternalErrorException("Unknown update mode "+v);
						bool canBeModified = (bool)prop.perms[v];
						if (updates.ContainsKey(name)) {
							Object update = FixType(updates[name],type);
							Object cur = FixType(map[name],type);
							// Clearing needs the property to be optional and modifiable in this
							// mode; clearing a value that is already null changes nothing.
							if (update == null) {
								if (cur != null) {
									if (!prop.missingOK)
										throw new ConfigItemMissingException(name);
									if (!canBeModified)	// Disallowed to clear?
										throw new ConfigChangeForbiddenException(name);
									map.Remove(name);
									changes[name] = new ConfigChange(cur, null);
								}
							} else if (!MinonexEquals(update,cur)) {	// value has changed
								if (!canBeModified) // Disallowed to change
									throw new ConfigChangeForbiddenException(name);
								foreach (LimitAttribute l in prop.limits) { 
									CheckLimit(l.limit, name, l.max, update,false);
								}
								// Inherited limits fall through from lower modes upward. OU checks
								// the parent and then the ISP limit, Parent checks only the ISP
								// limit, any other mode checks the OU limit first, and ISP checks
								// none.
								switch (v) {
									case UpdateMode.Parent:
										CheckInheritedLimit(name,prop.ispLimit,update);
										break;
									case UpdateMode.OU:
										CheckInheritedLimit(name,prop.parentLimit,update);
										goto case UpdateMode.Parent;
									default:
										CheckInheritedLimit(name,prop.ouLimit,update);
										goto case UpdateMode.OU;
									case UpdateMode.ISP:
										break;
								}
								prop.info.SetValue(this, update, null);
								changes[name] = new ConfigChange(cur, update);
							}
						}
						// Whether or not the value changed, the limit this mode imposes on the
						// modes below it is recorded from updates: the ISP limit, the parent
						// limit, or the OU limit for other modes.
						switch (v) {
							case UpdateMode.ISP:
								SetInheritedLimit(name, prop.ispLimit, updates, prop.info);
								break;
							case UpdateMode.Parent:
								SetInheritedLimit(name, prop.parentLimit, updates, prop.info);
								break;
							default:
								SetInheritedLimit(name, prop.ouLimit, updates, prop.info);
								break;
						}
					}
				} catch (Exception e) {
					exnWrapper.AddSuberror(e);
				}
			}
			foreach(string unknown in fieldsLeft) {
				Minonex.Lib.LocalLog.Error("Unknown entry: "+unknown);
				exnWrapper.AddSuberror(new ConfigItemUnknownException(unknown));
			}
			if (exnWrapper.HasSubExns()) throw exnWrapper;
			return changes;
		}
		/// <summary>
		/// Converts and sets the value directly, with no limit or permission check and no change to
		/// map.
		/// </summary>
		public void SetPropertyValue(PropInfo pi, Object val) {
			pi.info.SetValue(this, FixType(val,pi.info.PropertyType), null);
		}

		/// <summary>
		/// Produces one record per quota property with a non-null value. A negative value means
		/// unlimited; otherwise limit is the value times the attribute's units, e.g. 5 with units
		/// 1024 gives 5120. The interfaces must carry a quota group attribute, because its group is
		/// read unconditionally.
		/// </summary>
		public ResourceQuotaData[] MapQuota(bool site) {
			ArrayList resOut = new ArrayList();
			QuotaGroupData group = new QuotaGroupData();
			group.id = this.intfInfo.group.group;
			foreach (PropInfo field in properties) {
				Object val = map[field.info.Name];
				if (field.quota != null && val != null) {
					ResourceQuotaData d = new ResourceQuotaData();
					d.quotaTypeId = field.quota.type;
					double fval = Convert.ToDouble(val);
					if (fval < 0) d.isFinite = false;
					else {
						d.isFinite = true;
						d.limit = fval*field.quota.units;
					}
					if (field.quota.group != null) {
						d.quotaGroupId = field.quota.group;
					} else {
						d.quotaGroupId = group.id;
					}
					resOut.Add(d);
				}
			}
			// An instance quota guarantees a record for its type in its group, added with limit 1
			// if no property produced one.
			if (this.intfInfo.instance != null) {
				bool missing = true;
				string usegroup = null;
				if (intfInfo.instance.group != null) usegroup = intfInfo.instance.group;
				else usegroup = group.id;
				foreach (ResourceQuotaData d in resOut) {
					if (d.quotaGroupId == usegroup &&
						d.quotaTypeId == intfInfo.instance.type) {
						missing = false;
						break;
					}
				}
				if (missing) {
					ResourceQuotaData d = new ResourceQuotaData();
					d.quotaTypeId = intfInfo.instance.type;
					d.quotaGroupId = usegroup;
					d.limit = 1;
					d.isFinite = true;
					resOut.Add(d);
				}
			}
			return (ResourceQuotaData[])resOut.ToArray(typeof(ResourceQuotaData));
		}

	}
}
