/*
 * Holds a dictionary of entry descriptions and a matching set of configured values, each entry
 * keyed by the triple of peripheral, index and sub-index. DicoDesc fills its list of EntryDesc
 * from an XML file or stream, or from a text file of brace-wrapped initializer lines, and writes
 * the list back to XML. DicoConf keeps EntryConf objects, each holding a string value plus a
 * reference to its EntryDesc, and saves or compares those values by key. EntryConf converts
 * between its string value and a little-endian byte buffer, using the type, length and array size
 * of its EntryDesc.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using braroRia.ezComm;

namespace braroRia.ezDico
{
	//============================================================================================
	//////////////////////////////////////////////////////////////////////////////////////////////
	public class DicoDesc
	{
		/// <summary>
		/// Kept in load order with duplicates allowed; key lookups return the first match.
		/// </summary>
		public List<EntryDesc> entries;

		public DicoDesc()
		{
			entries = new List<EntryDesc>();
		}

		/// <summary>
		/// A missing file leaves the list empty without any error.
		/// </summary>
		public DicoDesc(string fileName)
		{
			entries = new List<EntryDesc>();
			LoadXml(fileName);
		}

		public DicoDesc(Stream stream)
		{
			entries = new List<EntryDesc>();
			LoadXml(stream);
		}

		/// <summary>
		/// Appends to entries without clearing them, so calling it twice duplicates entries; a null
		/// stream does nothing, and on any parse error a message box is shown while entries added
		/// before the failing node stay in the list.
		/// </summary>
		public void LoadXml(Stream stream)
		{
			XmlDocument xDoc = new XmlDocument();
			if (stream != null)
			{
				try
				{
					xDoc.Load(stream);
					// Matches EntryDesc elements under an Entries element at any depth below the
					// root.
					XmlNodeList xnl = xDoc.SelectNodes(".//Entries/EntryDesc");
					foreach (XmlNode xn in xnl)
						entries.Add(new EntryDesc(xn));
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Same as the stream overload, but a file that does not exist is silently skipped.
		/// </summary>
		public void LoadXml(string fileName)
		{
			XmlDocument xDoc = new XmlDocument();
			if (File.Exists(fileName))
			{
				try
				{
					xDoc.Load(fileName);
					XmlNodeList xnl = xDoc.SelectNodes(".//Entries/EntryDesc");
					foreach (XmlNode xn in xnl)
						entries.Add(new EntryDesc(xn));
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Reads one entry per line, for example {P, 12u, 3u, e_u8, 1u, a, b, c, "Name"} where P
		/// names an ezDicoPeriph member, giving idx 12, ssIdx 3, length 1, type t_u8 and name Name.
		/// </summary>
		public void LoadCodeFile(string fileName)
		{
			if (File.Exists(fileName))
			{
				// Disposed when the method leaves, also when a line fails to parse.
				using StreamReader sr = new StreamReader(fileName);
				string line = sr.ReadLine();
				while (line != null)
				{
					// Removing every space also removes spaces inside the name field.
					line = line.Replace("{", "");
					line = line.Replace("}", "");
					line = line.Replace(" ", "");
					line = line.Replace("\"", "");
					// Fields 0 to 4 and 8 are used, so a line with fewer than nine fields throws,
					// as do unparsable numbers or enum names; nothing here catches these.
					string[] datas = line.Split(new char[] { ',' });

					EntryDesc ed = new EntryDesc();
					ed._idxPeriph = (ezDicoPeriph)Enum.Parse(typeof(ezDicoPeriph), datas[0]);
					// Strips the unsigned suffix, so "12u" parses as 12.
					ed._idx = UInt16.Parse(datas[1].Replace("u", ""));
					ed._ssIdx = byte.Parse(datas[2].Replace("u", ""));
					ed._length = byte.Parse(datas[4].Replace("u", ""));
					// e_string becomes a two-element t_s16 entry, e_byteTab becomes t_hexChar with
					// one element per byte of length, and any other name swaps its e_ prefix for
					// t_, so e_u32 becomes a scalar t_u32.
					if (datas[3] == "e_string")
					{
						ed._type = EntryType.t_s16;
						ed._tabSize = 2;
					}
					else if (datas[3] == "e_byteTab")
					{
						ed._type = EntryType.t_hexChar;
						ed._tabSize = ed._length;
					}
					else
					{
						ed._type = (EntryType)Enum.Parse(typeof(EntryType), datas[3].Replace("e_", "t_"));
						ed._tabSize = 1;
					}
					ed._name = datas[8];
					ed._unit = string.Empty;
					ed.Desc = string.Empty;

					entries.Add(ed);
					line = sr.ReadLine();
				}
				sr.Close();
			}
		}

		/// <summary>
		/// Linear search on the key triple, returning null when nothing matches.
		/// </summary>
		public EntryDesc getEntryDesc(ezDicoPeriph periph, UInt16 idx, byte ssIdx)
		{
			EntryDesc ed = null;
			foreach (EntryDesc e in entries)
			{
				if (e._idxPeriph == periph && e._idx == idx && e._ssIdx == ssIdx)
				{
					ed = e;
					break;
				}
			}
			return ed;
		}

		/// <summary>
		/// Overwrites the file; Group and Module are not written, so they reload as empty strings.
		/// </summary>
		public void toXml(string fileName)
		{
			XmlTextWriter xtWriter = new XmlTextWriter(fileName, null);
			xtWriter.Formatting = Formatting.Indented;
			xtWriter.WriteStartDocument(false);
			xtWriter.WriteStartElement("DicoDesc");
			xtWriter.WriteStartElement("Entries");

			foreach (EntryDesc ed in entries)
			{
				xtWriter.WriteStartElement("EntryDesc");
				xtWriter.WriteAttributeString("idxPeriph", ed._idxPeriph.ToString());
				xtWriter.WriteAttributeString("idx", ed._idx.ToString());
				xtWriter.WriteAttributeString("ssIdx", ed._ssIdx.ToString());
				xtWriter.WriteAttributeString("name", ed._name);
				// Arrays get a size suffix such as t_u16[3], which the EntryDesc XML constructor
				// splits back into type and tab size.
				if(ed._tabSize == 1)
					xtWriter.WriteAttributeString("type", ed._type.ToString());
				else
					xtWriter.WriteAttributeString("type", ed._type.ToString()+"["+ed._tabSize.ToString()+"]");
				xtWriter.WriteAttributeString("length", ed._length.ToString());
				xtWriter.WriteAttributeString("unit", ed._unit);

				xtWriter.WriteStartElement("Desc");
				// An empty description is written as a single space, so after reloading Desc holds
				// " " rather than an empty string.
				if(ed.Desc == string.Empty)
					xtWriter.WriteValue(" ");
				else
					xtWriter.WriteValue(ed.Desc);
				xtWriter.WriteEndElement();
				xtWriter.WriteEndElement();
			}
			xtWriter.WriteEndElement();
			xtWriter.WriteEndElement();

			xtWriter.Flush();
			xtWriter.Close();
		}

		/// <summary>
		/// True when both lists have the same count and every key here is found in dd; names, types
		/// and values are not compared, and the loop does not stop at the first miss.
		/// </summary>
		public bool Compare(DicoDesc dd)
		{
			bool b = true;
			if (entries.Count != dd.entries.Count) b = false;
			else
			{
				foreach (EntryDesc e in entries)
				{
					if (dd.getEntryDesc(e._idxPeriph, e._idx, e._ssIdx) == null)
						b = false;
				}
			}
			return b;
		}
	}


	//============================================================================================
	//////////////////////////////////////////////////////////////////////////////////////////////
	public class DicoConf
	{
		//------------------------------------------------
		public List<EntryConf> _entries;
		//============================================================================================
		public DicoConf()
		{
			_entries = new List<EntryConf>();
		}

		//--------------------------------
		public DicoConf(string fileName)
		{
			// Unlike DicoDesc there is no existence check or catch, so load and parse errors reach
			// the caller.
			_entries = new List<EntryConf>();
			XmlDocument xDoc = new XmlDocument();
			xDoc.Load(fileName);
			XmlNodeList xnl = xDoc.SelectNodes(".//Entries/EntryConf");
			foreach (XmlNode xn in xnl)
				_entries.Add(new EntryConf(xn));
			return;
		}

		//--------------------------------
		public DicoConf(DicoConf copy)
		{
			// Each EntryConf is copied, so the values can be edited apart from the source, but the
			// copies share the same EntryDesc objects.
			_entries = new List<EntryConf>();
			foreach (EntryConf ec in copy._entries)
			{
				_entries.Add(new EntryConf(ec));
			}
		}

		//------------------------------------------------
		public EntryConf getEntryConf(ezDicoPeriph periph, UInt16 idx, byte ssIdx)
		{
			// First entry whose description matches the key, or null.
			EntryConf ec = null;
			foreach (EntryConf e in _entries)
			{
				if (e.eDesc._idxPeriph == periph && e.eDesc._idx == idx && e.eDesc._ssIdx == ssIdx)
				{
					ec = e;
					break;
				}
			}
			return ec;
		}

		//------------------------------------------------
		public void addEntryConf(EntryConf ec)
		{
			// No duplicate-key check is made.
			_entries.Add(ec);
		}

		//------------------------------------------------
		public void toXml(string fileName)
		{
			// Only the key and the value string are written, which is all the EntryConf XML
			// constructor reads back.
			XmlTextWriter xtWriter = new XmlTextWriter(fileName, null);
			xtWriter.Formatting = Formatting.Indented;
			xtWriter.WriteStartDocument(false);
			xtWriter.WriteStartElement("DicoConf");
			xtWriter.WriteStartElement("Entries");

			foreach (EntryConf ec in _entries)
			{
				xtWriter.WriteStartElement("EntryConf");
				xtWriter.WriteAttributeString("idxPeriph", ec.eDesc._idxPeriph.ToString());
				xtWriter.WriteAttributeString("value", ec.getValueString());
				xtWriter.WriteAttributeString("ssIdx", ec.eDesc._ssIdx.ToString());
				xtWriter.WriteAttributeString("idx", ec.eDesc._idx.ToString());
				xtWriter.WriteEndElement();
			}
			xtWriter.WriteEndElement();
			xtWriter.WriteEndElement();

			xtWriter.Flush();
			xtWriter.Close();
		}

		//------------------------------------------------
		public bool CompareTo(DicoConf dc, bool All = false)
		{
			// Walks dc's entries and looks each up here: a differing value gives false, and a
			// missing key gives false only when All is set; keys present only here are never
			// checked.
			bool b = true;
			foreach (EntryConf e in dc._entries)
			{
				EntryConf eCompare = getEntryConf(e.eDesc._idxPeriph, e.eDesc._idx, e.eDesc._ssIdx);
				if (eCompare == null)
					if (All)
						b = false;
					else
						continue;
				else
					if (e.getValueString() != eCompare.getValueString())
						b = false;
			}
			return b;
		}
	}

	//============================================================================================
	//////////////////////////////////////////////////////////////////////////////////////////////
	public class EntryDesc
	{
		//------------------------------------------------
		public string _name;
		public ezDicoPeriph _idxPeriph;
		/// <summary>
		/// Backing field of the _idx property.
		/// </summary>
		private UInt16 idx;
		public byte _ssIdx;
		/// <summary>
		/// Total byte size of the value buffer used by getValueByteTab, not the element count.
		/// </summary>
		public byte _length;
		public string _unit;
		public string Desc;
		public string Group;
		public string Module;
		public EntryType _type;
		/// <summary>
		/// Number of elements; 1 for a scalar.
		/// </summary>
		public UInt16 _tabSize;

		public UInt16 _idx { get => idx; set => idx = value; }


		//============================================================================================
		public EntryDesc()
		{

		}

		//--------------------------------
		public EntryDesc(ezDicoPeriph p, UInt16 id, byte ssId, byte len, EntryType typ, UInt16 tab = 1)
		{
			// Name, unit and description stay null with this constructor.
			_idxPeriph = p;
			_idx = id;
			_ssIdx = ssId;
			_length = len;
			_type = typ;
			_tabSize = tab;
		}

		//--------------------------------
		public EntryDesc(XmlNode xn)
		{
			// A null node or one of another name leaves every field at its default.
			if (xn == null) return;
			if (xn.Name != "EntryDesc") return;
			// GetNamedItem returns null for a missing attribute, so each of these required
			// attributes throws NullReferenceException when absent.
			_name = xn.Attributes.GetNamedItem("name").Value;
			_idxPeriph = (ezDicoPeriph)Enum.Parse(typeof(ezDicoPeriph), xn.Attributes.GetNamedItem("idxPeriph").Value);
			_idx = UInt16.Parse(xn.Attributes.GetNamedItem("idx").Value);
			_ssIdx = byte.Parse(xn.Attributes.GetNamedItem("ssIdx").Value);
			_length = byte.Parse(xn.Attributes.GetNamedItem("length").Value);
			string typeEntry = xn.Attributes.GetNamedItem("type").Value;
			if (typeEntry.EndsWith("]"))
			{
				// For "t_u16[3]" the split at '[' gives "t_u16" and "3]", and the second split
				// yields tab size 3.
				_type = (EntryType)Enum.Parse(typeof(EntryType), typeEntry.Split(new char[] { '[' })[0]);
				_tabSize = UInt16.Parse(typeEntry.Split(new char[] { '[' })[1].Split(new char[] { ']' })[0]);
			}
			else
			{
				_type = (EntryType)Enum.Parse(typeof(EntryType), typeEntry);
				_tabSize = 1;
			}
			_unit = xn.Attributes.GetNamedItem("unit").Value;
			// The Desc child is required; Group and Module are optional and default to "".
			Desc = xn.SelectSingleNode("./Desc").InnerText;
			XmlNode xnGroup = xn.SelectSingleNode("./Group");
			if (xnGroup != null)
				Group = xnGroup.InnerText;
			else
				Group = "";
			XmlNode xnModule = xn.SelectSingleNode("./Module");
			if (xnModule != null)
				Module = xnModule.InnerText;
			else
				Module = "";
		}

		//------------------------------------------------
		public bool isValid(EntryConf conf)
		{
			// Returns true for any conf.
			bool b = true;

			return b;
		}

	}

	//============================================================================================
	//////////////////////////////////////////////////////////////////////////////////////////////
	public class EntryConf
	{
		//------------------------------------------------
		public EntryDesc eDesc;
		public enum ValueStatusType
		{
			Inconnu,
			Ram,
			Flash,
			Edit
		};
		public ValueStatusType valueStatut;
		private string _strValue;
		/// <summary>
		/// Marks the status Edit only when the new text differs, and raises no change event, unlike
		/// setValueString.
		/// </summary>
		public string strValueEdit
		{
			get { return _strValue; }
			set { if (_strValue != value) { valueStatut = ValueStatusType.Edit; } _strValue = value; }
		}


		//------------------------------------------------
		//Changement de valeur
		public event EventHandler OnValueChange;
		/// <summary>
		/// Sends null event args; does nothing when no handler is attached.
		/// </summary>
		private void CallOnValueChange()
		{
			if (OnValueChange != null)
				OnValueChange(this, null);
		}

		//============================================================================================
		public EntryConf(EntryDesc desc)
		{
			eDesc = desc;
			_strValue = "";
			valueStatut = ValueStatusType.Inconnu;
		}

		//============================================================================================
		public EntryConf(EntryConf copy)
		{
			// The EntryDesc reference is shared, and neither status nor event handlers are copied,
			// so valueStatut holds its default Inconnu.
			_strValue = copy._strValue;
			eDesc = copy.eDesc;
		}

		//============================================================================================
		public EntryConf(XmlNode xn)
		{
			// The description created here holds only the key; name, type, length and tab size
			// stay at their defaults.
			eDesc = new EntryDesc();
			if (xn == null) return;
			if (xn.Name != "EntryConf") return;
			eDesc._idxPeriph = (ezDicoPeriph)Enum.Parse(typeof(ezDicoPeriph), xn.Attributes.GetNamedItem("idxPeriph").Value);
			eDesc._idx = UInt16.Parse(xn.Attributes.GetNamedItem("idx").Value);
			eDesc._ssIdx = byte.Parse(xn.Attributes.GetNamedItem("ssIdx").Value);
			_strValue = xn.Attributes.GetNamedItem("value").Value;
		}


		//------------------------------------------------
		public string getValueString()
		{
			return _strValue;
		}

		//------------------------------------------------
		public byte[] getValueByteTab()
		{
			// Buffer size comes from _length; multi-byte values are written low byte first.
			byte[] btab = new byte[eDesc._length];
			int i = 0;
			if (eDesc._type != EntryType.t_hexChar)
			{
				// Element j lands at offset j times its size, so a t_u16 value "258;1" with length
				// 4 gives bytes 02 01 01 00.
				string[] tabStr = _strValue.Split(new char[] { ';' });
				for (int j = 0; j < tabStr.Length; j++, i++)
				{
					string entryStr = tabStr[j];

					switch (eDesc._type)
					{
						// t_mem leaves its bytes at zero.
						case EntryType.t_mem:
							break;
						case EntryType.t_bool:
							// Boolean.Parse accepts True or False in any case and throws on
							// anything else.
							if (Boolean.Parse(entryStr) == true) btab[i] = 1;
							else btab[i] = 0;
							break;
						case EntryType.t_u8:
							btab[i] = byte.Parse(entryStr);
							break;
						case EntryType.t_s8:
							btab[i] = (byte)SByte.Parse(entryStr);
							break;
						case EntryType.t_u16:
							btab[2 * i + 1] = (byte)((UInt16.Parse(entryStr) >> 8) & 0xFF);
							btab[2 * i] = (byte)(UInt16.Parse(entryStr) & 0xFF);
							break;
						case EntryType.t_s16:
							btab[2 * i + 1] = (byte)((Int16.Parse(entryStr) >> 8) & 0xFF);
							btab[2 * i] = (byte)(Int16.Parse(entryStr) & 0xFF);
							break;
						case EntryType.t_u32:
							btab[4 * i + 3] = (byte)((UInt32.Parse(entryStr) >> 24) & 0xFF);
							btab[4 * i + 2] = (byte)((UInt32.Parse(entryStr) >> 16) & 0xFF);
							btab[4 * i + 1] = (byte)((UInt32.Parse(entryStr) >> 8) & 0xFF);
							btab[4 * i] = (byte)(UInt32.Parse(entryStr) & 0xFF);
							break;
						case EntryType.t_s32:
							btab[4 * i + 3] = (byte)((Int32.Parse(entryStr) >> 24) & 0xFF);
							btab[4 * i + 2] = (byte)((Int32.Parse(entryStr) >> 16) & 0xFF);
							btab[4 * i + 1] = (byte)((Int32.Parse(entryStr) >> 8) & 0xFF);
							btab[4 * i] = (byte)(Int32.Parse(entryStr) & 0xFF);
							break;
						case EntryType.t_byteTab:
							// Copies the low byte of each character, up to the shorter of the
							// string and the buffer.
							for (int h = 0; h < Math.Min(entryStr.Length, btab.Length); h++)
							{
								btab[h] = (byte)(entryStr[h]);
							}
							break;
					}
				}
			}
			else
			{
				string entryStr = _strValue;
				// Odd-length text is padded with a trailing 0, so "ABC" becomes "ABC0" and gives
				// bytes 0xAB, 0xC0; Uri.FromHex throws on a non-hex character.
				if (entryStr.Length % 2 != 0)
					entryStr += '0';
				for (int h = 1; h < entryStr.Length; h += 2)
				{
					btab[(h - 1) / 2] = (byte)(Uri.FromHex(entryStr[h - 1]) * 16 + Uri.FromHex(entryStr[h]));
				}
			}
			return btab;
		}

		//------------------------------------------------
		public void setValueString(String value)
		{
			// Stores the value without changing the status and raises the change event.
			_strValue = value;
			CallOnValueChange();
		}

		//------------------------------------------------
		public void setValueByteTab(byte[] bTab)
		{
			// Inverse of getValueByteTab: reads _tabSize elements low byte first and joins their
			// text with semicolons.
			String str = "";
			if (eDesc._type != EntryType.t_hexChar)
			{
				for (int i = 0; i < eDesc._tabSize; i++)
				{
					if (i != 0)
						str += ";";
					switch (eDesc._type)
					{
						case EntryType.t_mem:
							break;
						case EntryType.t_bool:
							if (bTab[i] == 0)
								str += false.ToString();
							else
								str += true.ToString();
							break;
						case EntryType.t_u8:
							str += bTab[i];
							break;
						case EntryType.t_s8:
							str += (sbyte)(bTab[i]);
							break;
						case EntryType.t_u16:
							// Bytes 02 01 give 0x0102, written as 258.
							ushort u16 = (ushort)((bTab[2 * i + 1] << 8) + bTab[2 * i]);
							str += u16.ToString();
							break;
						case EntryType.t_s16:
							short s16 = (short)((bTab[2 * i + 1] << 8) + bTab[2 * i]);
							str += s16.ToString();
							break;
						case EntryType.t_u32:
							UInt32 u32 = ((UInt32)bTab[4 * i + 3] << 24) + ((UInt32)bTab[4 * i + 2] << 16) + ((UInt32)bTab[4 * i + 1] << 8) + bTab[4 * i];
							str += u32.ToString();
							break;
						case EntryType.t_s32:
							// Computed in int, so the top byte lands in the sign bit; bytes FF FF
							// FF FF give -1.
							Int32 s32 = (bTab[4 * i + 3] << 24) + (bTab[4 * i + 2] << 16) + (bTab[4 * i + 1] << 8) + bTab[4 * i];
							str += s32.ToString();
							break;
						case EntryType.t_string:
							// Appends every byte from i up to _length as a character, and
							// advancing i ends the outer loop too.
							for (; i < eDesc._length; str += (char)bTab[i++]) ;
							break;
						case EntryType.t_byteTab:
							// Replaces the whole string with the UTF-8 decoding of the full array.
							str = Encoding.UTF8.GetString(bTab);
							break;
					}
				}
			}
			else
			{
				str = "";
				// Two uppercase hex digits per byte for _tabSize bytes, so {0xAB, 0x0C} gives
				// "AB0C".
				for (int i = 0; i < eDesc._tabSize; i++)
				{
					str += bTab[i].ToString("X2");
				}
			}
			if (_strValue != str)
				_strValue = str;
			// The event fires even when the string is unchanged, and the status is left as it was.
			CallOnValueChange();
		}
	}

}
