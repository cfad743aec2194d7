namespace TAS_App
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="ToteAll")]
	public class DataClassesDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		public DataClassesDataContext() : 
				base(global::TAS_App.Properties.Settings.Default.ToteAllConnectionString, mappingSource)
		{
		}

		public DataClassesDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}

		public DataClassesDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}

		public DataClassesDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public DataClassesDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<tbl_Port> tbl_Ports
		{
			get
			{
				return this.GetTable<tbl_Port>();
			}
		}

		public System.Data.Linq.Table<tbl_Crane> tbl_Cranes
		{
			get
			{
				return this.GetTable<tbl_Crane>();
			}
		}

		public System.Data.Linq.Table<tbl_Ship> tbl_Ships
		{
			get
			{
				return this.GetTable<tbl_Ship>();
			}
		}

		public System.Data.Linq.Table<tbl_DockSide> tbl_DockSides
		{
			get
			{
				return this.GetTable<tbl_DockSide>();
			}
		}

		public System.Data.Linq.Table<tbl_ReadyStatus> tbl_ReadyStatus
		{
			get
			{
				return this.GetTable<tbl_ReadyStatus>();
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbl_Port")]
	public class tbl_Port : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PortId;
		
		private string _PortName;
		
		private string _Address;
		
		private System.Nullable<int> _Phone;
		
		private string _Information;
		
		private int _CheckPortId;
		
		private EntitySet<tbl_Crane> _tbl_Cranes;
		
		private EntitySet<tbl_Ship> _tbl_Ships;
		
		private EntitySet<tbl_DockSide> _tbl_DockSides;

		public tbl_Port()
		{
			this._tbl_Cranes = new EntitySet<tbl_Crane>(new Action<tbl_Crane>(this.attach_tbl_Cranes), new Action<tbl_Crane>(this.detach_tbl_Cranes));
			this._tbl_Ships = new EntitySet<tbl_Ship>(new Action<tbl_Ship>(this.attach_tbl_Ships), new Action<tbl_Ship>(this.detach_tbl_Ships));
			this._tbl_DockSides = new EntitySet<tbl_DockSide>(new Action<tbl_DockSide>(this.attach_tbl_DockSides), new Action<tbl_DockSide>(this.detach_tbl_DockSides));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PortId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PortId
		{
			get
			{
				return this._PortId;
			}
			set
			{
				if ((this._PortId != value))
				{
					this.SendPropertyChanging();
					this._PortId = value;
					this.SendPropertyChanged("PortId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PortName", DbType="VarChar(50)")]
		public string PortName
		{
			get
			{
				return this._PortName;
			}
			set
			{
				if ((this._PortName != value))
				{
					this.SendPropertyChanging();
					this._PortName = value;
					this.SendPropertyChanged("PortName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(50)")]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone", DbType="Int")]
		public System.Nullable<int> Phone
		{
			get
			{
				return this._Phone;
			}
			set
			{
				if ((this._Phone != value))
				{
					this.SendPropertyChanging();
					this._Phone = value;
					this.SendPropertyChanged("Phone");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Information", DbType="NVarChar(500)")]
		public string Information
		{
			get
			{
				return this._Information;
			}
			set
			{
				if ((this._Information != value))
				{
					this.SendPropertyChanging();
					this._Information = value;
					this.SendPropertyChanged("Information");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckPortId", DbType="Int NOT NULL")]
		public int CheckPortId
		{
			get
			{
				return this._CheckPortId;
			}
			set
			{
				if ((this._CheckPortId != value))
				{
					this.SendPropertyChanging();
					this._CheckPortId = value;
					this.SendPropertyChanged("CheckPortId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbl_Port_tbl_Crane", Storage="_tbl_Cranes", ThisKey="PortId", OtherKey="PortId")]
		public EntitySet<tbl_Crane> tbl_Cranes
		{
			get
			{
				return this._tbl_Cranes;
			}
			set
			{
				this._tbl_Cranes.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbl_Port_tbl_Ship", Storage="_tbl_Ships", ThisKey="PortId", OtherKey="PortId")]
		public EntitySet<tbl_Ship> tbl_Ships
		{
			get
			{
				return this._tbl_Ships;
			}
			set
			{
				this._tbl_Ships.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbl_Port_tbl_DockSide", Storage="_tbl_DockSides", ThisKey="PortId", OtherKey="PortId")]
		public EntitySet<tbl_DockSide> tbl_DockSides
		{
			get
			{
				return this._tbl_DockSides;
			}
			set
			{
				this._tbl_DockSides.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_tbl_Cranes(tbl_Crane entity)
		{
			this.SendPropertyChanging();
			entity.tbl_Port = this;
		}

		private void detach_tbl_Cranes(tbl_Crane entity)
		{
			this.SendPropertyChanging();
			entity.tbl_Port = null;
		}

		private void attach_tbl_Ships(tbl_Ship entity)
		{
			this.SendPropertyChanging();
			entity.tbl_Port = this;
		}

		private void detach_tbl_Ships(tbl_Ship entity)
		{
			this.SendPropertyChanging();
			entity.tbl_Port = null;
		}

		private void attach_tbl_DockSides(tbl_DockSide entity)
		{
			this.SendPropertyChanging();
			entity.tbl_Port = this;
		}

		private void detach_tbl_DockSides(tbl_DockSide entity)
		{
			this.SendPropertyChanging();
			entity.tbl_Port = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbl_Crane")]
	public class tbl_Crane : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CraneId;
		
		private string _CraneName;
		
		private string _MadeIn;
		
		private System.Nullable<int> _CanLoad;
		
		private string _Weight;
		
		private string _Height;
		
		private int _PortId;
		
		private int _IsReady;
		
		private EntityRef<tbl_Port> _tbl_Port;
		
		private EntityRef<tbl_ReadyStatus> _tbl_ReadyStatus;

		public tbl_Crane()
		{
			this._tbl_Port = default(EntityRef<tbl_Port>);
			this._tbl_ReadyStatus = default(EntityRef<tbl_ReadyStatus>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CraneId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CraneId
		{
			get
			{
				return this._CraneId;
			}
			set
			{
				if ((this._CraneId != value))
				{
					this.SendPropertyChanging();
					this._CraneId = value;
					this.SendPropertyChanged("CraneId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CraneName", DbType="VarChar(50)")]
		public string CraneName
		{
			get
			{
				return this._CraneName;
			}
			set
			{
				if ((this._CraneName != value))
				{
					this.SendPropertyChanging();
					this._CraneName = value;
					this.SendPropertyChanged("CraneName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MadeIn", DbType="VarChar(50)")]
		public string MadeIn
		{
			get
			{
				return this._MadeIn;
			}
			set
			{
				if ((this._MadeIn != value))
				{
					this.SendPropertyChanging();
					this._MadeIn = value;
					this.SendPropertyChanged("MadeIn");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanLoad", DbType="Int")]
		public System.Nullable<int> CanLoad
		{
			get
			{
				return this._CanLoad;
			}
			set
			{
				if ((this._CanLoad != value))
				{
					this.SendPropertyChanging();
					this._CanLoad = value;
					this.SendPropertyChanged("CanLoad");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Weight", DbType="VarChar(50)")]
		public string Weight
		{
			get
			{
				return this._Weight;
			}
			set
			{
				if ((this._Weight != value))
				{
					this.SendPropertyChanging();
					this._Weight = value;
					this.SendPropertyChanged("Weight");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Height", DbType="VarChar(50)")]
		public string Height
		{
			get
			{
				return this._Height;
			}
			set
			{
				if ((this._Height != value))
				{
					this.SendPropertyChanging();
					this._Height = value;
					this.SendPropertyChanged("Height");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PortId", DbType="Int NOT NULL")]
		public int PortId
		{
			get
			{
				return this._PortId;
			}
			set
			{
				if ((this._PortId != value))
				{
					if (this._tbl_Port.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PortId = value;
					this.SendPropertyChanged("PortId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsReady", DbType="Int NOT NULL")]
		public int IsReady
		{
			get
			{
				return this._IsReady;
			}
			set
			{
				if ((this._IsReady != value))
				{
					if (this._tbl_ReadyStatus.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IsReady = value;
					this.SendPropertyChanged("IsReady");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbl_Port_tbl_Crane", Storage="_tbl_Port", ThisKey="PortId", OtherKey="PortId", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public tbl_Port tbl_Port
		{
			get
			{
				return this._tbl_Port.Entity;
			}
			set
			{
				tbl_Port previousValue = this._tbl_Port.Entity;
				if (((previousValue != value) 
							|| (this._tbl_Port.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbl_Port.Entity = null;
						previousValue.tbl_Cranes.Remove(this);
					}
					this._tbl_Port.Entity = value;
					if ((value != null))
					{
						value.tbl_Cranes.Add(this);
						this._PortId = value.PortId;
					}
					else
					{
						this._PortId = default(int);
					}
					this.SendPropertyChanged("tbl_Port");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbl_ReadyStatus_tbl_Crane", Storage="_tbl_ReadyStatus", ThisKey="IsReady", OtherKey="StatusReadyId", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public tbl_ReadyStatus tbl_ReadyStatus
		{
			get
			{
				return this._tbl_ReadyStatus.Entity;
			}
			set
			{
				tbl_ReadyStatus previousValue = this._tbl_ReadyStatus.Entity;
				if (((previousValue != value) 
							|| (this._tbl_ReadyStatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbl_ReadyStatus.Entity = null;
						previousValue.tbl_Cranes.Remove(this);
					}
					this._tbl_ReadyStatus.Entity = value;
					if ((value != null))
					{
						value.tbl_Cranes.Add(this);
						this._IsReady = value.StatusReadyId;
					}
					else
					{
						this._IsReady = default(int);
					}
					this.SendPropertyChanged("tbl_ReadyStatus");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbl_Ship")]
	public class tbl_Ship : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ShipId;
		
		private string _ShipName;
		
		private string _Manufacture;
		
		private System.Nullable<int> _CanLoad;
		
		private int _ClientName;
		
		private int _PortId;
		
		private int _IsReady;
		
		private int _ContainerAmount;
		
		private System.Nullable<int> _ContainerNeedToUnload;
		
		private EntityRef<tbl_Port> _tbl_Port;
		
		private EntityRef<tbl_ReadyStatus> _tbl_ReadyStatus;

		public tbl_Ship()
		{
			this._tbl_Port = default(EntityRef<tbl_Port>);
			this._tbl_ReadyStatus = default(EntityRef<tbl_ReadyStatus>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ShipId
		{
			get
			{
				return this._ShipId;
			}
			set
			{
				if ((this._ShipId != value))
				{
					this.SendPropertyChanging();
					this._ShipId = value;
					this.SendPropertyChanged("ShipId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipName", DbType="VarChar(50)")]
		public string ShipName
		{
			get
			{
				return this._ShipName;
			}
			set
			{
				if ((this._ShipName != value))
				{
					this.SendPropertyChanging();
					this._ShipName = value;
					this.SendPropertyChanged("ShipName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Manufacture", DbType="VarChar(50)")]
		public string Manufacture
		{
			get
			{
				return this._Manufacture;
			}
			set
			{
				if ((this._Manufacture != value))
				{
					this.SendPropertyChanging();
					this._Manufacture = value;
					this.SendPropertyChanged("Manufacture");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanLoad", DbType="Int")]
		public System.Nullable<int> CanLoad
		{
			get
			{
				return this._CanLoad;
			}
			set
			{
				if ((this._CanLoad != value))
				{
					this.SendPropertyChanging();
					this._CanLoad = value;
					this.SendPropertyChanged("CanLoad");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientName", DbType="Int NOT NULL")]
		public int ClientName
		{
			get
			{
				return this._ClientName;
			}
			set
			{
				if ((this._ClientName != value))
				{
					this.SendPropertyChanging();
					this._ClientName = value;
					this.SendPropertyChanged("ClientName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PortId", DbType="Int NOT NULL")]
		public int PortId
		{
			get
			{
				return this._PortId;
			}
			set
			{
				if ((this._PortId != value))
				{
					if (this._tbl_Port.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PortId = value;
					this.SendPropertyChanged("PortId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsReady", DbType="Int NOT NULL")]
		public int IsReady
		{
			get
			{
				return this._IsReady;
			}
			set
			{
				if ((this._IsReady != value))
				{
					if (this._tbl_ReadyStatus.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IsReady = value;
					this.SendPropertyChanged("IsReady");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContainerAmount", DbType="Int NOT NULL")]
		public int ContainerAmount
		{
			get
			{
				return this._ContainerAmount;
			}
			set
			{
				if ((this._ContainerAmount != value))
				{
					this.SendPropertyChanging();
					this._ContainerAmount = value;
					this.SendPropertyChanged("ContainerAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContainerNeedToUnload", DbType="Int")]
		public System.Nullable<int> ContainerNeedToUnload
		{
			get
			{
				return this._ContainerNeedToUnload;
			}
			set
			{
				if ((this._ContainerNeedToUnload != value))
				{
					this.SendPropertyChanging();
					this._ContainerNeedToUnload = value;
					this.SendPropertyChanged("ContainerNeedToUnload");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbl_Port_tbl_Ship", Storage="_tbl_Port", ThisKey="PortId", OtherKey="PortId", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public tbl_Port tbl_Port
		{
			get
			{
				return this._tbl_Port.Entity;
			}
			set
			{
				tbl_Port previousValue = this._tbl_Port.Entity;
				if (((previousValue != value) 
							|| (this._tbl_Port.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbl_Port.Entity = null;
						previousValue.tbl_Ships.Remove(this);
					}
					this._tbl_Port.Entity = value;
					if ((value != null))
					{
						value.tbl_Ships.Add(this);
						this._PortId = value.PortId;
					}
					else
					{
						this._PortId = default(int);
					}
					this.SendPropertyChanged("tbl_Port");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbl_ReadyStatus_tbl_Ship", Storage="_tbl_ReadyStatus", ThisKey="IsReady", OtherKey="StatusReadyId", IsForeignKey=true)]
		public tbl_ReadyStatus tbl_ReadyStatus
		{
			get
			{
				return this._tbl_ReadyStatus.Entity;
			}
			set
			{
				tbl_ReadyStatus previousValue = this._tbl_ReadyStatus.Entity;
				if (((previousValue != value) 
							|| (this._tbl_ReadyStatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbl_ReadyStatus.Entity = null;
						previousValue.tbl_Ships.Remove(this);
					}
					this._tbl_ReadyStatus.Entity = value;
					if ((value != null))
					{
						value.tbl_Ships.Add(this);
						this._IsReady = value.StatusReadyId;
					}
					else
					{
						this._IsReady = default(int);
					}
					this.SendPropertyChanged("tbl_ReadyStatus");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbl_DockSide")]
	public class tbl_DockSide : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DockSideId;
		
		private string _DockSideName;
		
		private System.Nullable<System.DateTime> _TimeDocking;
		
		private int _PortId;
		
		private int _IsReady;
		
		private int _ContainerAmount;
		
		private System.Nullable<int> _ContainerNeedToLoad;
		
		private EntityRef<tbl_Port> _tbl_Port;
		
		private EntityRef<tbl_ReadyStatus> _tbl_ReadyStatus;
		
		public tbl_DockSide()
		{
			this._tbl_Port = default(EntityRef<tbl_Port>);
			this._tbl_ReadyStatus = default(EntityRef<tbl_ReadyStatus>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DockSideId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DockSideId
		{
			get
			{
				return this._DockSideId;
			}
			set
			{
				if ((this._DockSideId != value))
				{
					this.SendPropertyChanging();
					this._DockSideId = value;
					this.SendPropertyChanged("DockSideId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DockSideName", DbType="VarChar(50)")]
		public string DockSideName
		{
			get
			{
				return this._DockSideName;
			}
			set
			{
				if ((this._DockSideName != value))
				{
					this.SendPropertyChanging();
					this._DockSideName = value;
					this.SendPropertyChanged("DockSideName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeDocking", DbType="DateTime")]
		public System.Nullable<System.DateTime> TimeDocking
		{
			get
			{
				return this._TimeDocking;
			}
			set
			{
				if ((this._TimeDocking != value))
				{
					this.SendPropertyChanging();
					this._TimeDocking = value;
					this.SendPropertyChanged("TimeDocking");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PortId", DbType="Int NOT NULL")]
		public int PortId
		{
			get
			{
				return this._PortId;
			}
			set
			{
				if ((this._PortId != value))
				{
					if (this._tbl_Port.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PortId = value;
					this.SendPropertyChanged("PortId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsReady", DbType="Int NOT NULL")]
		public int IsReady
		{
			get
			{
				return this._IsReady;
			}
			set
			{
				if ((this._IsReady != value))
				{
					if (this._tbl_ReadyStatus.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IsReady = value;
					this.SendPropertyChanged("IsReady");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContainerAmount", DbType="Int NOT NULL")]
		public int ContainerAmount
		{
			get
			{
				return this._ContainerAmount;
			}
			set
			{
				if ((this._ContainerAmount != value))
				{
					this.SendPropertyChanging();
					this._ContainerAmount = value;
					this.SendPropertyChanged("ContainerAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContainerNeedToLoad", DbType="Int")]
		public System.Nullable<int> ContainerNeedToLoad
		{
			get
			{
				return this._ContainerNeedToLoad;
			}
			set
			{
				if ((this._ContainerNeedToLoad != value))
				{
					this.SendPropertyChanging();
					this._ContainerNeedToLoad = value;
					this.SendPropertyChanged("ContainerNeedToLoad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbl_Port_tbl_DockSide", Storage="_tbl_Port", ThisKey="PortId", OtherKey="PortId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public tbl_Port tbl_Port
		{
			get
			{
				return this._tbl_Port.Entity;
			}
			set
			{
				tbl_Port previousValue = this._tbl_Port.Entity;
				if (((previousValue != value) 
							|| (this._tbl_Port.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbl_Port.Entity = null;
						previousValue.tbl_DockSides.Remove(this);
					}
					this._tbl_Port.Entity = value;
					if ((value != null))
					{
						value.tbl_DockSides.Add(this);
						this._PortId = value.PortId;
					}
					else
					{
						this._PortId = default(int);
					}
					this.SendPropertyChanged("tbl_Port");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbl_ReadyStatus_tbl_DockSide", Storage="_tbl_ReadyStatus", ThisKey="IsReady", OtherKey="StatusReadyId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public tbl_ReadyStatus tbl_ReadyStatus
		{
			get
			{
				return this._tbl_ReadyStatus.Entity;
			}
			set
			{
				tbl_ReadyStatus previousValue = this._tbl_ReadyStatus.Entity;
				if (((previousValue != value) 
							|| (this._tbl_ReadyStatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbl_ReadyStatus.Entity = null;
						previousValue.tbl_DockSides.Remove(this);
					}
					this._tbl_ReadyStatus.Entity = value;
					if ((value != null))
					{
						value.tbl_DockSides.Add(this);
						this._IsReady = value.StatusReadyId;
					}
					else
					{
						this._IsReady = default(int);
					}
					this.SendPropertyChanged("tbl_ReadyStatus");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbl_ReadyStatus")]
	public class tbl_ReadyStatus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _StatusReadyId;
		
		private string _StatusName;
		
		private string _Description;
		
		private EntitySet<tbl_Crane> _tbl_Cranes;
		
		private EntitySet<tbl_Ship> _tbl_Ships;
		
		private EntitySet<tbl_DockSide> _tbl_DockSides;
		
		public tbl_ReadyStatus()
		{
			this._tbl_Cranes = new EntitySet<tbl_Crane>(new Action<tbl_Crane>(this.attach_tbl_Cranes), new Action<tbl_Crane>(this.detach_tbl_Cranes));
			this._tbl_Ships = new EntitySet<tbl_Ship>(new Action<tbl_Ship>(this.attach_tbl_Ships), new Action<tbl_Ship>(this.detach_tbl_Ships));
			this._tbl_DockSides = new EntitySet<tbl_DockSide>(new Action<tbl_DockSide>(this.attach_tbl_DockSides), new Action<tbl_DockSide>(this.detach_tbl_DockSides));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusReadyId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int StatusReadyId
		{
			get
			{
				return this._StatusReadyId;
			}
			set
			{
				if ((this._StatusReadyId != value))
				{
					this.SendPropertyChanging();
					this._StatusReadyId = value;
					this.SendPropertyChanged("StatusReadyId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusName", DbType="VarChar(50)")]
		public string StatusName
		{
			get
			{
				return this._StatusName;
			}
			set
			{
				if ((this._StatusName != value))
				{
					this.SendPropertyChanging();
					this._StatusName = value;
					this.SendPropertyChanged("StatusName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="VarChar(500)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbl_ReadyStatus_tbl_Crane", Storage="_tbl_Cranes", ThisKey="StatusReadyId", OtherKey="IsReady")]
		public EntitySet<tbl_Crane> tbl_Cranes
		{
			get
			{
				return this._tbl_Cranes;
			}
			set
			{
				this._tbl_Cranes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbl_ReadyStatus_tbl_Ship", Storage="_tbl_Ships", ThisKey="StatusReadyId", OtherKey="IsReady")]
		public EntitySet<tbl_Ship> tbl_Ships
		{
			get
			{
				return this._tbl_Ships;
			}
			set
			{
				this._tbl_Ships.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbl_ReadyStatus_tbl_DockSide", Storage="_tbl_DockSides", ThisKey="StatusReadyId", OtherKey="IsReady")]
		public EntitySet<tbl_DockSide> tbl_DockSides
		{
			get
			{
				return this._tbl_DockSides;
			}
			set
			{
				this._tbl_DockSides.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_tbl_Cranes(tbl_Crane entity)
		{
			this.SendPropertyChanging();
			entity.tbl_ReadyStatus = this;
		}
		
		private void detach_tbl_Cranes(tbl_Crane entity)
		{
			this.SendPropertyChanging();
			entity.tbl_ReadyStatus = null;
		}
		
		private void attach_tbl_Ships(tbl_Ship entity)
		{
			this.SendPropertyChanging();
			entity.tbl_ReadyStatus = this;
		}
		
		private void detach_tbl_Ships(tbl_Ship entity)
		{
			this.SendPropertyChanging();
			entity.tbl_ReadyStatus = null;
		}
		
		private void attach_tbl_DockSides(tbl_DockSide entity)
		{
			this.SendPropertyChanging();
			entity.tbl_ReadyStatus = this;
		}
		
		private void detach_tbl_DockSides(tbl_DockSide entity)
		{
			this.SendPropertyChanging();
			entity.tbl_ReadyStatus = null;
		}
	}
}
#pragma warning restore 1591
