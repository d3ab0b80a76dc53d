namespace SystemTrayApp.ServiceReference1 {
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		public class ServiceNowSoapClient : System.ServiceModel.ClientBase<SystemTrayApp.ServiceReference1.ServiceNowSoap>, SystemTrayApp.ServiceReference1.ServiceNowSoap {

				public ServiceNowSoapClient() {
				}

				public ServiceNowSoapClient(string endpointConfigurationName) :
						base(endpointConfigurationName) {
				}

				public ServiceNowSoapClient(string endpointConfigurationName, string remoteAddress) :
						base(endpointConfigurationName, remoteAddress) {
				}

				public ServiceNowSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
						base(endpointConfigurationName, remoteAddress) {
				}

				public ServiceNowSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
						base(binding, remoteAddress) {
				}

				[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
				SystemTrayApp.ServiceReference1.insertResponse1 SystemTrayApp.ServiceReference1.ServiceNowSoap.insert(SystemTrayApp.ServiceReference1.insertRequest request) {
						return base.Channel.insert(request);
				}

				public SystemTrayApp.ServiceReference1.insertResponse insert(SystemTrayApp.ServiceReference1.insert insert1) {
						SystemTrayApp.ServiceReference1.insertRequest inValue = new SystemTrayApp.ServiceReference1.insertRequest();
						inValue.insert = insert1;
						SystemTrayApp.ServiceReference1.insertResponse1 retVal = ((SystemTrayApp.ServiceReference1.ServiceNowSoap)(this)).insert(inValue);
						return retVal.insertResponse;
				}

				[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
				SystemTrayApp.ServiceReference1.updateResponse1 SystemTrayApp.ServiceReference1.ServiceNowSoap.update(SystemTrayApp.ServiceReference1.updateRequest request) {
						return base.Channel.update(request);
				}

				public SystemTrayApp.ServiceReference1.updateResponse update(SystemTrayApp.ServiceReference1.update update1) {
						SystemTrayApp.ServiceReference1.updateRequest inValue = new SystemTrayApp.ServiceReference1.updateRequest();
						inValue.update = update1;
						SystemTrayApp.ServiceReference1.updateResponse1 retVal = ((SystemTrayApp.ServiceReference1.ServiceNowSoap)(this)).update(inValue);
						return retVal.updateResponse;
				}

				[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
				SystemTrayApp.ServiceReference1.deleteMultipleResponse1 SystemTrayApp.ServiceReference1.ServiceNowSoap.deleteMultiple(SystemTrayApp.ServiceReference1.deleteMultipleRequest request) {
						return base.Channel.deleteMultiple(request);
				}

				public SystemTrayApp.ServiceReference1.deleteMultipleResponse deleteMultiple(SystemTrayApp.ServiceReference1.deleteMultiple deleteMultiple1) {
						SystemTrayApp.ServiceReference1.deleteMultipleRequest inValue = new SystemTrayApp.ServiceReference1.deleteMultipleRequest();
						inValue.deleteMultiple = deleteMultiple1;
						SystemTrayApp.ServiceReference1.deleteMultipleResponse1 retVal = ((SystemTrayApp.ServiceReference1.ServiceNowSoap)(this)).deleteMultiple(inValue);
						return retVal.deleteMultipleResponse;
				}

				[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
				SystemTrayApp.ServiceReference1.getKeysResponse1 SystemTrayApp.ServiceReference1.ServiceNowSoap.getKeys(SystemTrayApp.ServiceReference1.getKeysRequest request) {
						return base.Channel.getKeys(request);
				}

				public SystemTrayApp.ServiceReference1.getKeysResponse getKeys(SystemTrayApp.ServiceReference1.getKeys getKeys1) {
						SystemTrayApp.ServiceReference1.getKeysRequest inValue = new SystemTrayApp.ServiceReference1.getKeysRequest();
						inValue.getKeys = getKeys1;
						SystemTrayApp.ServiceReference1.getKeysResponse1 retVal = ((SystemTrayApp.ServiceReference1.ServiceNowSoap)(this)).getKeys(inValue);
						return retVal.getKeysResponse;
				}

				[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
				SystemTrayApp.ServiceReference1.deleteRecordResponse1 SystemTrayApp.ServiceReference1.ServiceNowSoap.deleteRecord(SystemTrayApp.ServiceReference1.deleteRecordRequest request) {
						return base.Channel.deleteRecord(request);
				}

				public SystemTrayApp.ServiceReference1.deleteRecordResponse deleteRecord(SystemTrayApp.ServiceReference1.deleteRecord deleteRecord1) {
						SystemTrayApp.ServiceReference1.deleteRecordRequest inValue = new SystemTrayApp.ServiceReference1.deleteRecordRequest();
						inValue.deleteRecord = deleteRecord1;
						SystemTrayApp.ServiceReference1.deleteRecordResponse1 retVal = ((SystemTrayApp.ServiceReference1.ServiceNowSoap)(this)).deleteRecord(inValue);
						return retVal.deleteRecordResponse;
				}

				[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
				SystemTrayApp.ServiceReference1.getResponse1 SystemTrayApp.ServiceReference1.ServiceNowSoap.get(SystemTrayApp.ServiceReference1.getRequest request) {
						return base.Channel.get(request);
				}

				public SystemTrayApp.ServiceReference1.getResponse get(SystemTrayApp.ServiceReference1.get get1) {
						SystemTrayApp.ServiceReference1.getRequest inValue = new SystemTrayApp.ServiceReference1.getRequest();
						inValue.@get = get1;
						SystemTrayApp.ServiceReference1.getResponse1 retVal = ((SystemTrayApp.ServiceReference1.ServiceNowSoap)(this)).get(inValue);
						return retVal.getResponse;
				}

				[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
				SystemTrayApp.ServiceReference1.getRecordsResponse SystemTrayApp.ServiceReference1.ServiceNowSoap.getRecords(SystemTrayApp.ServiceReference1.getRecordsRequest request) {
						return base.Channel.getRecords(request);
				}

				public SystemTrayApp.ServiceReference1.getRecordsResponseGetRecordsResult[] getRecords(SystemTrayApp.ServiceReference1.getRecords getRecords1) {
						SystemTrayApp.ServiceReference1.getRecordsRequest inValue = new SystemTrayApp.ServiceReference1.getRecordsRequest();
						inValue.getRecords = getRecords1;
						SystemTrayApp.ServiceReference1.getRecordsResponse retVal = ((SystemTrayApp.ServiceReference1.ServiceNowSoap)(this)).getRecords(inValue);
						return retVal.getRecordsResponse1;
				}
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		public class getRecords : object, System.ComponentModel.INotifyPropertyChanged {

				private string companyField;

				private string descriptionField;

				private string domainField;

				private string groupField;

				private string locationField;

				private string notification_statusField;

				private string requery_timeout_msField;

				private string sourceField;

				private string sys_created_byField;

				private string sys_created_onField;

				private string sys_idField;

				private string sys_mod_countField;

				private string sys_updated_byField;

				private string sys_updated_onField;

				private string tableField;

				private string titleField;

				private string u_choice_1Field;

				private string u_reference_1Field;

				private string u_typeField;

				private string urlField;

				private string userField;

				private string valid_untilField;

				private string visibile_secondsField;

				private string __use_viewField;

				private string __encoded_queryField;

				private string __limitField;

				private string __first_rowField;

				private string __last_rowField;

				private string __order_byField;

				private string __order_by_descField;

				private string __exclude_columnsField;

				[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
				public string company {
						get {
								return this.companyField;
						}
						set {
								this.companyField = value;
								this.RaisePropertyChanged("company");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 1)]
				public string description {
						get {
								return this.descriptionField;
						}
						set {
								this.descriptionField = value;
								this.RaisePropertyChanged("description");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 2)]
				public string domain {
						get {
								return this.domainField;
						}
						set {
								this.domainField = value;
								this.RaisePropertyChanged("domain");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 3)]
				public string group {
						get {
								return this.groupField;
						}
						set {
								this.groupField = value;
								this.RaisePropertyChanged("group");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 4)]
				public string location {
						get {
								return this.locationField;
						}
						set {
								this.locationField = value;
								this.RaisePropertyChanged("location");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 5)]
				public string notification_status {
						get {
								return this.notification_statusField;
						}
						set {
								this.notification_statusField = value;
								this.RaisePropertyChanged("notification_status");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 6)]
				public string requery_timeout_ms {
						get {
								return this.requery_timeout_msField;
						}
						set {
								this.requery_timeout_msField = value;
								this.RaisePropertyChanged("requery_timeout_ms");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 7)]
				public string source {
						get {
								return this.sourceField;
						}
						set {
								this.sourceField = value;
								this.RaisePropertyChanged("source");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 8)]
				public string sys_created_by {
						get {
								return this.sys_created_byField;
						}
						set {
								this.sys_created_byField = value;
								this.RaisePropertyChanged("sys_created_by");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 9)]
				public string sys_created_on {
						get {
								return this.sys_created_onField;
						}
						set {
								this.sys_created_onField = value;
								this.RaisePropertyChanged("sys_created_on");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 10)]
				public string sys_id {
						get {
								return this.sys_idField;
						}
						set {
								this.sys_idField = value;
								this.RaisePropertyChanged("sys_id");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 11)]
				public string sys_mod_count {
						get {
								return this.sys_mod_countField;
						}
						set {
								this.sys_mod_countField = value;
								this.RaisePropertyChanged("sys_mod_count");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 12)]
				public string sys_updated_by {
						get {
								return this.sys_updated_byField;
						}
						set {
								this.sys_updated_byField = value;
								this.RaisePropertyChanged("sys_updated_by");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 13)]
				public string sys_updated_on {
						get {
								return this.sys_updated_onField;
						}
						set {
								this.sys_updated_onField = value;
								this.RaisePropertyChanged("sys_updated_on");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 14)]
				public string table {
						get {
								return this.tableField;
						}
						set {
								this.tableField = value;
								this.RaisePropertyChanged("table");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 15)]
				public string title {
						get {
								return this.titleField;
						}
						set {
								this.titleField = value;
								this.RaisePropertyChanged("title");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 16)]
				public string u_choice_1 {
						get {
								return this.u_choice_1Field;
						}
						set {
								this.u_choice_1Field = value;
								this.RaisePropertyChanged("u_choice_1");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 17)]
				public string u_reference_1 {
						get {
								return this.u_reference_1Field;
						}
						set {
								this.u_reference_1Field = value;
								this.RaisePropertyChanged("u_reference_1");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 18)]
				public string u_type {
						get {
								return this.u_typeField;
						}
						set {
								this.u_typeField = value;
								this.RaisePropertyChanged("u_type");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 19)]
				public string url {
						get {
								return this.urlField;
						}
						set {
								this.urlField = value;
								this.RaisePropertyChanged("url");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 20)]
				public string user {
						get {
								return this.userField;
						}
						set {
								this.userField = value;
								this.RaisePropertyChanged("user");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 21)]
				public string valid_until {
						get {
								return this.valid_untilField;
						}
						set {
								this.valid_untilField = value;
								this.RaisePropertyChanged("valid_until");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 22)]
				public string visibile_seconds {
						get {
								return this.visibile_secondsField;
						}
						set {
								this.visibile_secondsField = value;
								this.RaisePropertyChanged("visibile_seconds");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 23)]
				public string __use_view {
						get {
								return this.__use_viewField;
						}
						set {
								this.__use_viewField = value;
								this.RaisePropertyChanged("__use_view");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 24)]
				public string __encoded_query {
						get {
								return this.__encoded_queryField;
						}
						set {
								this.__encoded_queryField = value;
								this.RaisePropertyChanged("__encoded_query");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 25)]
				public string __limit {
						get {
								return this.__limitField;
						}
						set {
								this.__limitField = value;
								this.RaisePropertyChanged("__limit");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 26)]
				public string __first_row {
						get {
								return this.__first_rowField;
						}
						set {
								this.__first_rowField = value;
								this.RaisePropertyChanged("__first_row");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 27)]
				public string __last_row {
						get {
								return this.__last_rowField;
						}
						set {
								this.__last_rowField = value;
								this.RaisePropertyChanged("__last_row");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 28)]
				public string __order_by {
						get {
								return this.__order_byField;
						}
						set {
								this.__order_byField = value;
								this.RaisePropertyChanged("__order_by");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 29)]
				public string __order_by_desc {
						get {
								return this.__order_by_descField;
						}
						set {
								this.__order_by_descField = value;
								this.RaisePropertyChanged("__order_by_desc");
						}
				}

				[System.Xml.Serialization.XmlElementAttribute(Order = 30)]
				public string __exclude_columns {
						get {
								return this.__exclude_columnsField;
						}
						set {
								this.__exclude_columnsField = value;
								this.RaisePropertyChanged("__exclude_columns");
						}
				}

				public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

				protected void RaisePropertyChanged(string propertyName) {
						System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
						if ((propertyChanged != null)) {
								propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
						}
				}
		}
}
