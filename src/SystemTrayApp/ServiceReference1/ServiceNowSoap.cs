namespace SystemTrayApp.ServiceReference1 {
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", ConfigurationName = "ServiceReference1.ServiceNowSoap")]
		public interface ServiceNowSoap {

				[System.ServiceModel.OperationContractAttribute(Action = "http://www.service-now.com/x_norbebex_desktop_not_messages/insert", ReplyAction = "*")]
				[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
				SystemTrayApp.ServiceReference1.insertResponse1 insert(SystemTrayApp.ServiceReference1.insertRequest request);

				[System.ServiceModel.OperationContractAttribute(Action = "http://www.service-now.com/x_norbebex_desktop_not_messages/update", ReplyAction = "*")]
				[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
				SystemTrayApp.ServiceReference1.updateResponse1 update(SystemTrayApp.ServiceReference1.updateRequest request);

				[System.ServiceModel.OperationContractAttribute(Action = "http://www.service-now.com/x_norbebex_desktop_not_messages/deleteMultiple", ReplyAction = "*")]
				[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
				SystemTrayApp.ServiceReference1.deleteMultipleResponse1 deleteMultiple(SystemTrayApp.ServiceReference1.deleteMultipleRequest request);

				[System.ServiceModel.OperationContractAttribute(Action = "http://www.service-now.com/x_norbebex_desktop_not_messages/getKeys", ReplyAction = "*")]
				[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
				SystemTrayApp.ServiceReference1.getKeysResponse1 getKeys(SystemTrayApp.ServiceReference1.getKeysRequest request);

				[System.ServiceModel.OperationContractAttribute(Action = "http://www.service-now.com/x_norbebex_desktop_not_messages/deleteRecord", ReplyAction = "*")]
				[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
				SystemTrayApp.ServiceReference1.deleteRecordResponse1 deleteRecord(SystemTrayApp.ServiceReference1.deleteRecordRequest request);

				[System.ServiceModel.OperationContractAttribute(Action = "http://www.service-now.com/x_norbebex_desktop_not_messages/get", ReplyAction = "*")]
				[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
				SystemTrayApp.ServiceReference1.getResponse1 get(SystemTrayApp.ServiceReference1.getRequest request);

				[System.ServiceModel.OperationContractAttribute(Action = "http://www.service-now.com/x_norbebex_desktop_not_messages/getRecords", ReplyAction = "*")]
				[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
				SystemTrayApp.ServiceReference1.getRecordsResponse getRecords(SystemTrayApp.ServiceReference1.getRecordsRequest request);
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class insertRequest {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "insert", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.insert insert;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class insertResponse1 {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "insertResponse", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.insertResponse insertResponse;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class updateRequest {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "update", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.update update;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class updateResponse1 {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "updateResponse", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.updateResponse updateResponse;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class deleteMultipleRequest {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "deleteMultiple", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.deleteMultiple deleteMultiple;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class deleteMultipleResponse1 {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "deleteMultipleResponse", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.deleteMultipleResponse deleteMultipleResponse;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class getKeysRequest {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "getKeys", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.getKeys getKeys;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class getKeysResponse1 {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "getKeysResponse", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.getKeysResponse getKeysResponse;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class deleteRecordRequest {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "deleteRecord", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.deleteRecord deleteRecord;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class deleteRecordResponse1 {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "deleteRecordResponse", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.deleteRecordResponse deleteRecordResponse;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class getRequest {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "get", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.get @get;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class getResponse1 {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "getResponse", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.getResponse getResponse;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
		public class getRecordsRequest {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "getRecords", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				public SystemTrayApp.ServiceReference1.getRecords getRecords;
		}

		// The result elements stand unwrapped inside getRecordsResponse, so the response is read as a
		// wrapped message whose one member repeats.
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
		[System.ServiceModel.MessageContractAttribute(WrapperName = "getRecordsResponse", WrapperNamespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", IsWrapped = true)]
		public class getRecordsResponse {

				[System.ServiceModel.MessageBodyMemberAttribute(Name = "getRecordsResult", Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages", Order = 0)]
				[System.Xml.Serialization.XmlElementAttribute("getRecordsResult")]
				public SystemTrayApp.ServiceReference1.getRecordsResponseGetRecordsResult[] getRecordsResponse1;
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class insert {
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class update {
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class deleteMultiple {
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class getKeys {
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class deleteRecord {
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class get {
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class insertResponse {
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class updateResponse {
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class deleteMultipleResponse {
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class getKeysResponse {
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class deleteRecordResponse {
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class getResponse {
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.service-now.com/x_norbebex_desktop_not_messages")]
		public class getRecordsResponseGetRecordsResult {

				public string description { get; set; }

				public string sys_id { get; set; }

				public string sys_updated_on { get; set; }

				public string title { get; set; }

				public string u_type { get; set; }

				public string url { get; set; }

				public string valid_until { get; set; }

				public string visibile_seconds { get; set; }
		}
}
