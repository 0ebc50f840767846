/// <summary>
/// Declares a long series of sealed internal classes. Each has no instance members and only static
/// fields typed as the class itself, and most declare a single such field. No field has an
/// initializer and no constructor is written, so every field starts as null, and any instance made
/// through the implicit parameterless constructor carries no data. No class refers to another class
/// or to InvocationHost, so whatever reads or writes these slots lives outside them. Because the
/// fields are static, each one is a single slot shared per type, not per object.
/// </summary>
internal sealed class AccountObject
{
    internal static AccountObject ReflectParser;
}
internal sealed class AccountPredicate
{
    internal static AccountPredicate SetupCreator;
}
internal sealed class AccountRegistry
{
    internal static AccountRegistry StopObject;
}
internal sealed class AccountTemplate
{
    internal static AccountTemplate CallOrder;
}
/// <summary>
/// Six independent static slots of the same type. Writing one leaves the others untouched. Two of
/// them may hold the same instance, and since no equality override exists, == would then compare
/// the references and report them equal.
/// </summary>
internal sealed class AccountThread
{
    internal static AccountThread LoginWriter;
    internal static AccountThread LogoutParameter;
    internal static AccountThread CreateParameter;
    internal static AccountThread CompareParameter;
    internal static AccountThread CancelCreator;
    internal static AccountThread TestCreator;
}
/// <summary>
/// Like each single-field class here, AdapterObject holds exactly one shared slot. Reading
/// StartPredicate before anything assigns it gives null, and any member access through that null
/// then throws NullReferenceException.
/// </summary>
internal sealed class AdapterObject
{
    internal static AdapterObject StartPredicate;
}
internal sealed class AdapterPredicate
{
    internal static AdapterPredicate PushParameter;
}
internal sealed class AdapterRegistry
{
    internal static AdapterRegistry SortRegistry;
}
internal sealed class AdapterTemplate
{
    internal static AdapterTemplate FindWrapper;
}
internal sealed class AdapterThread
{
    internal static AdapterThread VisitValue;
}
internal sealed class AdvisorObject
{
    internal static AdvisorObject ViewParser;
}
internal sealed class AdvisorPredicate
{
    internal static AdvisorPredicate NewCreator;
}
internal sealed class AdvisorRegistry
{
    internal static AdvisorRegistry InterruptObject;
}
internal sealed class AdvisorTemplate
{
    internal static AdvisorTemplate MapEvent;
}
internal sealed class AdvisorThread
{
    internal static AdvisorThread DisableWriter;
}
/// <summary>
/// AlgoObject derives straight from object and adds nothing but the static PatchPredicate slot. An
/// instance offers only the inherited object members, such as GetHashCode and ToString, and
/// ToString returns the type name.
/// </summary>
internal sealed class AlgoObject
{
    internal static AlgoObject PatchPredicate;
}
internal sealed class AlgoPredicate
{
    internal static AlgoPredicate CancelParameter;
}
internal sealed class AlgoRegistry
{
    internal static AlgoRegistry CloneRegistry;
}
internal sealed class AlgoTemplate
{
    internal static AlgoTemplate ChangeWrapper;
}
internal sealed class AlgoThread
{
    internal static AlgoThread ValidateValue;
}
/// <summary>
/// Four AnnotationObject slots. The sealed modifier means each can hold only null or an object
/// whose runtime type is exactly AnnotationObject, never a subclass.
/// </summary>
internal sealed class AnnotationObject
{
    internal static AnnotationObject FillParser;
    internal static AnnotationObject PatchParser;
    internal static AnnotationObject LogoutParser;
    internal static AnnotationObject SetParser;
}
internal sealed class AnnotationPredicate
{
    internal static AnnotationPredicate GetCreator;
}
internal sealed class AnnotationRegistry
{
    internal static AnnotationRegistry RemoveObject;
}
internal sealed class AnnotationTemplate
{
    internal static AnnotationTemplate FlushOrder;
}
internal sealed class AnnotationThread
{
    internal static AnnotationThread ResolveWriter;
}
/// <summary>
/// Two AttrObject slots, IncludeParser and PopWriter. They are separate references, so assigning
/// one gives the other no value.
/// </summary>
internal sealed class AttrObject
{
    internal static AttrObject IncludeParser;
    internal static AttrObject PopWriter;
}
internal sealed class AttrPredicate
{
    internal static AttrPredicate PostCreator;
}
internal sealed class AttrRegistry
{
    internal static AttrRegistry CancelThread;
}
internal sealed class AttrTemplate
{
    internal static AttrTemplate TestOrder;
}
internal sealed class AttrThread
{
    internal static AttrThread DeleteWriter;
}
internal sealed class AttributeObject
{
    internal static AttributeObject ChangeTemplate;
}
internal sealed class AttributePredicate
{
    internal static AttributePredicate ReadParam;
}
/// <summary>
/// AttributeRegistry carries twenty slots, tying with ConfigurationRegistry, DicTemplate and
/// FilterObject for the largest field count in this set. All twenty start null and are independent
/// of one another.
/// </summary>
internal sealed class AttributeRegistry
{
    internal static AttributeRegistry CountRecord;
    internal static AttributeRegistry StopRegistry;
    internal static AttributeRegistry CancelObject;
    internal static AttributeRegistry CalculateObject;
    internal static AttributeRegistry PostObject;
    internal static AttributeRegistry ForgotTemplate;
    internal static AttributeRegistry FillPredicate;
    internal static AttributeRegistry ManagePredicate;
    internal static AttributeRegistry CountPredicate;
    internal static AttributeRegistry MapPredicate;
    internal static AttributeRegistry AddParser;
    internal static AttributeRegistry SortItem;
    internal static AttributeRegistry DeleteItem;
    internal static AttributeRegistry ValidateSetter;
    internal static AttributeRegistry ConcatSetter;
    internal static AttributeRegistry ReflectSetter;
    internal static AttributeRegistry RateSetter;
    internal static AttributeRegistry WriteSetter;
    internal static AttributeRegistry SetupWriter;
    internal static AttributeRegistry ConcatUtils;
}
internal sealed class AttributeTemplate
{
    internal static AttributeTemplate PostAttribute;
}
internal sealed class AttributeThread
{
    internal static AttributeThread PrepareItem;
}
internal sealed class AuthenticationObject
{
    internal static AuthenticationObject StartParser;
}
internal sealed class AuthenticationPredicate
{
    internal static AuthenticationPredicate StartCreator;
}
/// <summary>
/// Ten shared AuthenticationRegistry slots. The fields are static, so their values belong to the
/// type rather than to any instance; creating new AuthenticationRegistry objects neither resets nor
/// copies them.
/// </summary>
internal sealed class AuthenticationRegistry
{
    internal static AuthenticationRegistry CompareObject;
    internal static AuthenticationRegistry RestartObject;
    internal static AuthenticationRegistry RevertObject;
    internal static AuthenticationRegistry StartThread;
    internal static AuthenticationRegistry InvokeTemplate;
    internal static AuthenticationRegistry CheckTemplate;
    internal static AuthenticationRegistry ForgotPredicate;
    internal static AuthenticationRegistry CalcPredicate;
    internal static AuthenticationRegistry CalculateParser;
    internal static AuthenticationRegistry ConnectValue;
}
internal sealed class AuthenticationTemplate
{
    internal static AuthenticationTemplate InvokeOrder;
}
internal sealed class AuthenticationThread
{
    internal static AuthenticationThread GetWriter;
}
/// <summary>
/// BaseObject plays no base-class role in the code: it is sealed, so no type can derive from it,
/// and it inherits only from object.
/// </summary>
internal sealed class BaseObject
{
    internal static BaseObject CreateParser;
}
internal sealed class BasePredicate
{
    internal static BasePredicate InterruptCreator;
}
/// <summary>
/// Four BaseRegistry slots. A static field whose type is the declaring class causes no recursion or
/// allocation, because the field is only a reference that stays null until assigned.
/// </summary>
internal sealed class BaseRegistry
{
    internal static BaseRegistry RegisterObject;
    internal static BaseRegistry SelectThread;
    internal static BaseRegistry ListThread;
    internal static BaseRegistry SelectPredicate;
}
internal sealed class BaseTemplate
{
    internal static BaseTemplate CancelOrder;
    internal static BaseTemplate AssetOrder;
}
internal sealed class BaseThread
{
    internal static BaseThread ComputeWriter;
}
internal sealed class BridgeObject
{
    internal static BridgeObject CollectTemplate;
}
internal sealed class BridgePredicate
{
    internal static BridgePredicate ChangeParam;
}
internal sealed class BridgeRegistry
{
    internal static BridgeRegistry RegisterRecord;
}
/// <summary>
/// Four BridgeTemplate slots sharing the Utils suffix. The shared suffix creates no grouping in
/// code; each is a separate static reference.
/// </summary>
internal sealed class BridgeTemplate
{
    internal static BridgeTemplate VerifyUtils;
    internal static BridgeTemplate CalculateUtils;
    internal static BridgeTemplate SelectUtils;
    internal static BridgeTemplate CustomizeUtils;
}
internal sealed class BridgeThread
{
    internal static BridgeThread UpdateSetter;
    internal static BridgeThread WriteWriter;
}
internal sealed class BroadcasterObject
{
    internal static BroadcasterObject ComputeParser;
}
internal sealed class BroadcasterPredicate
{
    internal static BroadcasterPredicate ListCreator;
    internal static BroadcasterPredicate DeleteCreator;
}
internal sealed class BroadcasterRegistry
{
    internal static BroadcasterRegistry RunObject;
}
internal sealed class BroadcasterTemplate
{
    internal static BroadcasterTemplate VerifyOrder;
}
internal sealed class BroadcasterThread
{
    internal static BroadcasterThread StopWriter;
}
/// <summary>
/// Nine CallbackObject slots. No delegate or event type appears in the class, so nothing can be
/// invoked through these fields; they only store CallbackObject references.
/// </summary>
internal sealed class CallbackObject
{
    internal static CallbackObject EnableTemplate;
    internal static CallbackObject RestartParser;
    internal static CallbackObject EnableParser;
    internal static CallbackObject ComputeSetter;
    internal static CallbackObject AssetWrapper;
    internal static CallbackObject PrintWrapper;
    internal static CallbackObject IncludeWrapper;
    internal static CallbackObject GetOrder;
    internal static CallbackObject InstantiateOrder;
}
internal sealed class CallbackPredicate
{
    internal static CallbackPredicate SortParam;
}
internal sealed class CallbackRegistry
{
    internal static CallbackRegistry FlushRegistry;
    internal static CallbackRegistry SetupObject;
}
internal sealed class CallbackTemplate
{
    internal static CallbackTemplate PrintUtils;
}
/// <summary>
/// CallbackThread neither extends nor wraps System.Threading.Thread. Its one member, StartSetter,
/// is a plain reference and starts no work.
/// </summary>
internal sealed class CallbackThread
{
    internal static CallbackThread StartSetter;
}
internal sealed class CandidateObject
{
    internal static CandidateObject SearchParser;
}
internal sealed class CandidatePredicate
{
    internal static CandidatePredicate PushCreator;
}
internal sealed class CandidateRegistry
{
    internal static CandidateRegistry CalcObject;
}
internal sealed class CandidateTemplate
{
    internal static CandidateTemplate ConcatEvent;
}
/// <summary>
/// Four CandidateThread slots, each null until some code outside the class assigns it.
/// </summary>
internal sealed class CandidateThread
{
    internal static CandidateThread ResetValue;
    internal static CandidateThread LogoutWriter;
    internal static CandidateThread ExcludeUtils;
    internal static CandidateThread RevertParameter;
}
internal sealed class ClassObject
{
    internal static ClassObject CalculatePredicate;
}
internal sealed class ClassPredicate
{
    internal static ClassPredicate StopParam;
}
internal sealed class ClassRegistry
{
    internal static ClassRegistry UpdateRegistry;
}
internal sealed class ClassTemplate
{
    internal static ClassTemplate DeleteUtils;
}
internal sealed class ClassThread
{
    internal static ClassThread CreateSetter;
}
internal sealed class ClientObject
{
    internal static ClientObject CreateTemplate;
}
internal sealed class ClientPredicate
{
    internal static ClientPredicate SetupParam;
}
internal sealed class ClientRegistry
{
    internal static ClientRegistry MapRecord;
}
internal sealed class ClientTemplate
{
    internal static ClientTemplate DestroyUtils;
}
internal sealed class ClientThread
{
    internal static ClientThread CalcSetter;
}
/// <summary>
/// CodeObject, and CodePredicate just below it, each declare two slots of their own type. No member
/// links the two classes.
/// </summary>
internal sealed class CodeObject
{
    internal static CodeObject TestParser;
    internal static CodeObject FindParser;
}
internal sealed class CodePredicate
{
    internal static CodePredicate AssetCreator;
    internal static CodePredicate OrderCreator;
}
internal sealed class CodeRegistry
{
    internal static CodeRegistry WriteObject;
}
internal sealed class CodeTemplate
{
    internal static CodeTemplate SortEvent;
}
internal sealed class CodeThread
{
    internal static CodeThread CallWriter;
}
/// <summary>
/// CollectionObject stores no elements. It has no list, array or count, only the static PushItem
/// reference.
/// </summary>
internal sealed class CollectionObject
{
    internal static CollectionObject PushItem;
}
internal sealed class CollectionRegistry
{
    internal static CollectionRegistry DefineThread;
}
internal sealed class CollectionTemplate
{
    internal static CollectionTemplate SetupOrder;
    internal static CollectionTemplate AddParam;
}
internal sealed class CollectionThread
{
    internal static CollectionThread ConnectWriter;
}
/// <summary>
/// ComparatorObject implements neither IComparer nor IComparable, so it cannot order values. Its
/// four fields are references of its own type.
/// </summary>
internal sealed class ComparatorObject
{
    internal static ComparatorObject ReadParser;
    internal static ComparatorObject ConcatParameter;
    internal static ComparatorObject PostParameter;
    internal static ComparatorObject ReflectCreator;
}
internal sealed class ComparatorPredicate
{
    internal static ComparatorPredicate ReadCreator;
}
internal sealed class ComparatorRegistry
{
    internal static ComparatorRegistry SortObject;
    internal static ComparatorRegistry PatchOrder;
    internal static ComparatorRegistry LogoutOrder;
}
internal sealed class ComparatorTemplate
{
    internal static ComparatorTemplate ListEvent;
}
internal sealed class ComparatorThread
{
    internal static ComparatorThread SelectWriter;
}
internal sealed class ComposerObject
{
    internal static ComposerObject ResetTemplate;
}
internal sealed class ComposerPredicate
{
    internal static ComposerPredicate CollectParam;
}
/// <summary>
/// Six ComposerRegistry slots. With no field initializers and no static constructor, the class has
/// no type-initialization code, so touching a field runs no setup.
/// </summary>
internal sealed class ComposerRegistry
{
    internal static ComposerRegistry ExcludeRegistry;
    internal static ComposerRegistry InsertRegistry;
    internal static ComposerRegistry ChangeObject;
    internal static ComposerRegistry PopValue;
    internal static ComposerRegistry AddAttribute;
    internal static ComposerRegistry AwakeOrder;
}
internal sealed class ComposerTemplate
{
    internal static ComposerTemplate PopUtils;
    internal static ComposerTemplate ViewUtils;
    internal static ComposerTemplate ResolveUtils;
}
internal sealed class ComposerThread
{
    internal static ComposerThread AwakeSetter;
}
internal sealed class ConfigObject
{
    internal static ConfigObject PreparePredicate;
}
internal sealed class ConfigPredicate
{
    internal static ConfigPredicate EnableParameter;
}
internal sealed class ConfigRegistry
{
    internal static ConfigRegistry DisableObject;
}
internal sealed class ConfigTemplate
{
    internal static ConfigTemplate CalculateEvent;
}
internal sealed class ConfigThread
{
    internal static ConfigThread ListValue;
}
internal sealed class ConfigurationObject
{
    internal static ConfigurationObject DestroyPredicate;
    internal static ConfigurationObject RegisterAttribute;
    internal static ConfigurationObject GetWrapper;
}
internal sealed class ConfigurationPredicate
{
    internal static ConfigurationPredicate QueryParam;
}
/// <summary>
/// Twenty ConfigurationRegistry slots. None is read or written inside the class itself, so any
/// value they hold is set from outside.
/// </summary>
internal sealed class ConfigurationRegistry
{
    internal static ConfigurationRegistry NewRegistry;
    internal static ConfigurationRegistry ResetRegistry;
    internal static ConfigurationRegistry IncludeObject;
    internal static ConfigurationRegistry IncludeThread;
    internal static ConfigurationRegistry ClonePredicate;
    internal static ConfigurationRegistry InterruptParser;
    internal static ConfigurationRegistry FlushItem;
    internal static ConfigurationRegistry SelectSetter;
    internal static ConfigurationRegistry CompareSetter;
    internal static ConfigurationRegistry StopSetter;
    internal static ConfigurationRegistry CompareWriter;
    internal static ConfigurationRegistry DisableAttribute;
    internal static ConfigurationRegistry StartWrapper;
    internal static ConfigurationRegistry PublishWrapper;
    internal static ConfigurationRegistry SetupWrapper;
    internal static ConfigurationRegistry RateWrapper;
    internal static ConfigurationRegistry CalcEvent;
    internal static ConfigurationRegistry ReflectEvent;
    internal static ConfigurationRegistry SetupEvent;
    internal static ConfigurationRegistry GetEvent;
}
internal sealed class ConfigurationTemplate
{
    internal static ConfigurationTemplate RegisterUtils;
    internal static ConfigurationTemplate TestParameter;
}
internal sealed class ConfigurationThread
{
    internal static ConfigurationThread RemoveSetter;
}
/// <summary>
/// ConnectionObject opens nothing. The class holds a single static reference, VerifyItem, and keeps
/// no connection state.
/// </summary>
internal sealed class ConnectionObject
{
    internal static ConnectionObject VerifyItem;
}
internal sealed class ConnectionRegistry
{
    internal static ConnectionRegistry ViewThread;
}
internal sealed class ConnectionTemplate
{
    internal static ConnectionTemplate WriteOrder;
}
/// <summary>
/// Two ConnectionThread slots, InvokeAttribute and PushAttribute. Both are plain references of type
/// ConnectionThread.
/// </summary>
internal sealed class ConnectionThread
{
    internal static ConnectionThread InvokeAttribute;
    internal static ConnectionThread PushAttribute;
}
internal sealed class ConsumerObject
{
    internal static ConsumerObject TestPredicate;
    internal static ConsumerObject IncludeParam;
}
internal sealed class ConsumerPredicate
{
    internal static ConsumerPredicate CloneParam;
}
internal sealed class ConsumerRegistry
{
    internal static ConsumerRegistry ViewRegistry;
}
internal sealed class ConsumerTemplate
{
    internal static ConsumerTemplate ConnectUtils;
}
internal sealed class ConsumerThread
{
    internal static ConsumerThread ListSetter;
}
internal sealed class ContainerObject
{
    internal static ContainerObject StopParser;
}
internal sealed class ContainerPredicate
{
    internal static ContainerPredicate StopCreator;
    internal static ContainerPredicate CheckCreator;
}
internal sealed class ContainerRegistry
{
    internal static ContainerRegistry PrepareObject;
}
internal sealed class ContainerTemplate
{
    internal static ContainerTemplate CalculateOrder;
}
internal sealed class ContainerThread
{
    internal static ContainerThread CountWriter;
}
/// <summary>
/// ContextObject has no instance fields, so all ContextObject instances are interchangeable apart
/// from their reference identity.
/// </summary>
internal sealed class ContextObject
{
    internal static ContextObject UpdateItem;
}
internal sealed class ContextRegistry
{
    internal static ContextRegistry SetThread;
    internal static ContextRegistry CreateThread;
}
internal sealed class ContextTemplate
{
    internal static ContextTemplate RestartOrder;
}
internal sealed class ContextThread
{
    internal static ContextThread ForgotAttribute;
}
internal sealed class CreatorObject
{
    internal static CreatorObject InstantiateTemplate;
}
internal sealed class CreatorPredicate
{
    internal static CreatorPredicate ViewParam;
}
/// <summary>
/// Fourteen CreatorRegistry slots. The class creates nothing itself; the only way to get an
/// instance is its implicit parameterless constructor, called from elsewhere.
/// </summary>
internal sealed class CreatorRegistry
{
    internal static CreatorRegistry IncludeRecord;
    internal static CreatorRegistry EnableRecord;
    internal static CreatorRegistry ConnectRecord;
    internal static CreatorRegistry ConcatObject;
    internal static CreatorRegistry AwakeObject;
    internal static CreatorRegistry ReflectObject;
    internal static CreatorRegistry ForgotThread;
    internal static CreatorRegistry CancelTemplate;
    internal static CreatorRegistry ListParser;
    internal static CreatorRegistry CompareParser;
    internal static CreatorRegistry PublishValue;
    internal static CreatorRegistry ResolveValue;
    internal static CreatorRegistry PrepareWrapper;
    internal static CreatorRegistry InitEvent;
}
internal sealed class CreatorTemplate
{
    internal static CreatorTemplate RevertAttribute;
}
internal sealed class CreatorThread
{
    internal static CreatorThread ReadSetter;
}
internal sealed class CustomerObject
{
    internal static CustomerObject CustomizeTemplate;
}
internal sealed class CustomerPredicate
{
    internal static CustomerPredicate VerifyParam;
    internal static CustomerPredicate CalculateParam;
}
internal sealed class CustomerRegistry
{
    internal static CustomerRegistry PatchRecord;
    internal static CustomerRegistry RestartCreator;
}
internal sealed class CustomerTemplate
{
    internal static CustomerTemplate ListAttribute;
}
internal sealed class CustomerThread
{
    internal static CustomerThread CheckItem;
}
/// <summary>
/// No connection string, query or data access appears in DatabaseObject; DeleteParser is only a
/// static reference.
/// </summary>
internal sealed class DatabaseObject
{
    internal static DatabaseObject DeleteParser;
}
internal sealed class DatabasePredicate
{
    internal static DatabasePredicate CountCreator;
}
internal sealed class DatabaseRegistry
{
    internal static DatabaseRegistry CallThread;
}
internal sealed class DatabaseTemplate
{
    internal static DatabaseTemplate CustomizeOrder;
}
internal sealed class DatabaseThread
{
    internal static DatabaseThread RemoveWriter;
}
internal sealed class DecoratorObject
{
    internal static DecoratorObject LogoutTemplate;
    internal static DecoratorObject SetTemplate;
}
internal sealed class DecoratorPredicate
{
    internal static DecoratorPredicate ReflectParam;
}
internal sealed class DecoratorRegistry
{
    internal static DecoratorRegistry AddRecord;
    internal static DecoratorRegistry RevertOrder;
}
internal sealed class DecoratorTemplate
{
    internal static DecoratorTemplate ReadUtils;
}
internal sealed class DecoratorThread
{
    internal static DecoratorThread ForgotSetter;
}
/// <summary>
/// Five DefinitionObject slots, each able to hold null or an instance of exactly this sealed class.
/// </summary>
internal sealed class DefinitionObject
{
    internal static DefinitionObject RestartPredicate;
    internal static DefinitionObject ReflectValue;
    internal static DefinitionObject LoginWrapper;
    internal static DefinitionObject SelectEvent;
    internal static DefinitionObject EnableParam;
}
internal sealed class DefinitionPredicate
{
    internal static DefinitionPredicate InstantiateParameter;
}
internal sealed class DefinitionRegistry
{
    internal static DefinitionRegistry PushObject;
}
internal sealed class DefinitionTemplate
{
    internal static DefinitionTemplate InvokeEvent;
}
internal sealed class DefinitionThread
{
    internal static DefinitionThread RateValue;
}
internal sealed class DescriptorObject
{
    internal static DescriptorObject FlushPredicate;
}
internal sealed class DescriptorPredicate
{
    internal static DescriptorPredicate InterruptParam;
}
internal sealed class DescriptorRegistry
{
    internal static DescriptorRegistry FindRegistry;
}
internal sealed class DescriptorTemplate
{
    internal static DescriptorTemplate ListUtils;
}
internal sealed class DescriptorThread
{
    internal static DescriptorThread PatchSetter;
}
/// <summary>
/// DicObject holds no keys or values, only the SetupPredicate slot.
/// </summary>
internal sealed class DicObject
{
    internal static DicObject SetupPredicate;
}
internal sealed class DicPredicate
{
    internal static DicPredicate FlushParameter;
}
internal sealed class DicRegistry
{
    internal static DicRegistry ManageRegistry;
}
/// <summary>
/// Twenty DicTemplate slots. Reading any of them before assignment yields null, so code that
/// dereferences one must first assign it or check it for null.
/// </summary>
internal sealed class DicTemplate
{
    internal static DicTemplate PopWrapper;
    internal static DicTemplate CheckEvent;
    internal static DicTemplate FindOrder;
    internal static DicTemplate ReadOrder;
    internal static DicTemplate VisitParam;
    internal static DicTemplate VisitParameter;
    internal static DicTemplate AssetParameter;
    internal static DicTemplate DisableParameter;
    internal static DicTemplate PopParameter;
    internal static DicTemplate RateParameter;
    internal static DicTemplate GetParameter;
    internal static DicTemplate ResolveParameter;
    internal static DicTemplate PrepareParameter;
    internal static DicTemplate CustomizeCreator;
    internal static DicTemplate DefineCreator;
    internal static DicTemplate UpdateCreator;
    internal static DicTemplate ForgotCreator;
    internal static DicTemplate WriteCreator;
    internal static DicTemplate LogoutCreator;
    internal static DicTemplate CreateCreator;
}
internal sealed class DicThread
{
    internal static DicThread CancelValue;
}
internal sealed class DispatcherObject
{
    internal static DispatcherObject VisitPredicate;
}
internal sealed class DispatcherPredicate
{
    internal static DispatcherPredicate ComputeParam;
}
internal sealed class DispatcherRegistry
{
    internal static DispatcherRegistry ReadRegistry;
}
internal sealed class DispatcherTemplate
{
    internal static DispatcherTemplate StopUtils;
}
internal sealed class DispatcherThread
{
    internal static DispatcherThread LogoutSetter;
}
/// <summary>
/// ErrorObject does not derive from Exception and cannot be thrown. Its lone member is AssetParser.
/// </summary>
internal sealed class ErrorObject
{
    internal static ErrorObject AssetParser;
}
internal sealed class ErrorPredicate
{
    internal static ErrorPredicate FindCreator;
}
internal sealed class ErrorRegistry
{
    internal static ErrorRegistry CollectObject;
    internal static ErrorRegistry QueryObject;
}
internal sealed class ErrorTemplate
{
    internal static ErrorTemplate LogoutEvent;
}
internal sealed class ErrorThread
{
    internal static ErrorThread PushWriter;
}
internal sealed class EventObject
{
    internal static EventObject PublishTemplate;
}
internal sealed class EventPredicate
{
    internal static EventPredicate ForgotParam;
}
internal sealed class EventRegistry
{
    internal static EventRegistry DeleteRecord;
    internal static EventRegistry ResetRecord;
}
internal sealed class EventTemplate
{
    internal static EventTemplate RunAttribute;
}
internal sealed class EventThread
{
    internal static EventThread VerifySetter;
    internal static EventThread RestartValue;
}
/// <summary>
/// ExceptionObject also derives from object, not Exception, so it cannot appear in a throw
/// statement or a catch clause.
/// </summary>
internal sealed class ExceptionObject
{
    internal static ExceptionObject ReflectPredicate;
}
internal sealed class ExceptionPredicate
{
    internal static ExceptionPredicate ExcludeParameter;
}
internal sealed class ExceptionRegistry
{
    internal static ExceptionRegistry ResolveRegistry;
    internal static ExceptionRegistry RemoveRegistry;
}
internal sealed class ExceptionTemplate
{
    internal static ExceptionTemplate ForgotWrapper;
}
internal sealed class ExceptionThread
{
    internal static ExceptionThread InsertValue;
}
internal sealed class ExporterObject
{
    internal static ExporterObject FindItem;
}
internal sealed class ExporterRegistry
{
    internal static ExporterRegistry CollectThread;
}
internal sealed class ExporterTemplate
{
    internal static ExporterTemplate RemoveOrder;
}
internal sealed class ExporterThread
{
    internal static ExporterThread CustomizeAttribute;
}
internal sealed class ExpressionObject
{
    internal static ExpressionObject PopPredicate;
}
internal sealed class ExpressionPredicate
{
    internal static ExpressionPredicate MapParam;
}
/// <summary>
/// Five ExpressionRegistry slots. No expression tree or parsing logic exists in the class.
/// </summary>
internal sealed class ExpressionRegistry
{
    internal static ExpressionRegistry ReflectRegistry;
    internal static ExpressionRegistry SetupParser;
    internal static ExpressionRegistry SearchWriter;
    internal static ExpressionRegistry CallUtils;
    internal static ExpressionRegistry CreateUtils;
}
internal sealed class ExpressionTemplate
{
    internal static ExpressionTemplate ExcludeWrapper;
}
internal sealed class ExpressionThread
{
    internal static ExpressionThread ConnectSetter;
}
internal sealed class FacadeObject
{
    internal static FacadeObject ConnectParser;
}
internal sealed class FacadePredicate
{
    internal static FacadePredicate QueryCreator;
}
internal sealed class FacadeRegistry
{
    internal static FacadeRegistry VerifyThread;
}
internal sealed class FacadeTemplate
{
    internal static FacadeTemplate UpdateOrder;
}
internal sealed class FacadeThread
{
    internal static FacadeThread ResetWriter;
}
/// <summary>
/// FactoryObject has no creation method. CallParser is its only member, and it holds whatever
/// instance outside code stores in it.
/// </summary>
internal sealed class FactoryObject
{
    internal static FactoryObject CallParser;
}
internal sealed class FactoryPredicate
{
    internal static FactoryPredicate InitParameter;
}
/// <summary>
/// Eight FactoryRegistry slots, each starting null and independent of the others.
/// </summary>
internal sealed class FactoryRegistry
{
    internal static FactoryRegistry UpdateObject;
    internal static FactoryRegistry CollectParser;
    internal static FactoryRegistry RevertItem;
    internal static FactoryRegistry RunSetter;
    internal static FactoryRegistry CreateValue;
    internal static FactoryRegistry AddUtils;
    internal static FactoryRegistry PopOrder;
    internal static FactoryRegistry InitParam;
}
internal sealed class FactoryTemplate
{
    internal static FactoryTemplate OrderEvent;
}
internal sealed class FactoryThread
{
    internal static FactoryThread StopValue;
}
internal sealed class FieldObject
{
    internal static FieldObject CreatePredicate;
    internal static FieldObject MoveAttribute;
}
internal sealed class FieldPredicate
{
    internal static FieldPredicate FindParameter;
}
internal sealed class FieldRegistry
{
    internal static FieldRegistry IncludeRegistry;
}
internal sealed class FieldTemplate
{
    internal static FieldTemplate SortWrapper;
}
internal sealed class FieldThread
{
    internal static FieldThread DisableValue;
    internal static FieldThread AwakeParameter;
}
/// <summary>
/// Twenty FilterObject slots. The class contains no filtering logic and no predicate delegate.
/// </summary>
internal sealed class FilterObject
{
    internal static FilterObject WritePredicate;
    internal static FilterObject CheckPredicate;
    internal static FilterObject VerifyParser;
    internal static FilterObject CloneParser;
    internal static FilterObject SelectItem;
    internal static FilterObject QueryItem;
    internal static FilterObject PublishSetter;
    internal static FilterObject InstantiateSetter;
    internal static FilterObject LoginSetter;
    internal static FilterObject CollectSetter;
    internal static FilterObject InstantiateValue;
    internal static FilterObject FillValue;
    internal static FilterObject WriteValue;
    internal static FilterObject CheckValue;
    internal static FilterObject EnableValue;
    internal static FilterObject VisitWriter;
    internal static FilterObject ViewWriter;
    internal static FilterObject PrintWriter;
    internal static FilterObject PublishWriter;
    internal static FilterObject PrepareWriter;
}
internal sealed class FilterPredicate
{
    internal static FilterPredicate SearchParameter;
}
internal sealed class FilterRegistry
{
    internal static FilterRegistry InterruptRegistry;
}
internal sealed class FilterTemplate
{
    internal static FilterTemplate NewWrapper;
}
internal sealed class FilterThread
{
    internal static FilterThread CustomizeValue;
}
/// <summary>
/// GetterObject declares no properties or getters, only the static UpdateParser field.
/// </summary>
internal sealed class GetterObject
{
    internal static GetterObject UpdateParser;
}
internal sealed class GetterPredicate
{
    internal static GetterPredicate DisableCreator;
}
internal sealed class GetterRegistry
{
    internal static GetterRegistry LogoutObject;
    internal static GetterRegistry SearchUtils;
    internal static GetterRegistry ValidateUtils;
    internal static GetterRegistry TestUtils;
}
internal sealed class GetterTemplate
{
    internal static GetterTemplate PostEvent;
}
internal sealed class GetterThread
{
    internal static GetterThread AssetWriter;
}
internal sealed class GlobalObject
{
    internal static GlobalObject CustomizeItem;
}
internal sealed class GlobalRegistry
{
    internal static GlobalRegistry ChangeThread;
}
internal sealed class GlobalTemplate
{
    internal static GlobalTemplate InterruptOrder;
}
internal sealed class GlobalThread
{
    internal static GlobalThread ExcludeAttribute;
}
/// <summary>
/// Two HelperObject slots, ConnectPredicate and ManageParam. Neither has an initializer.
/// </summary>
internal sealed class HelperObject
{
    internal static HelperObject ConnectPredicate;
    internal static HelperObject ManageParam;
}
internal sealed class HelperPredicate
{
    internal static HelperPredicate LoginParameter;
}
internal sealed class HelperRegistry
{
    internal static HelperRegistry ExcludeObject;
}
internal sealed class HelperTemplate
{
    internal static HelperTemplate CallEvent;
}
/// <summary>
/// Three HelperThread slots. Like every Thread-named class here, it derives from object and starts
/// no thread.
/// </summary>
internal sealed class HelperThread
{
    internal static HelperThread CollectValue;
    internal static HelperThread ViewOrder;
    internal static HelperThread StartOrder;
}
internal sealed class IdentifierObject
{
    internal static IdentifierObject ExcludeItem;
}
/// <summary>
/// Five IdentifierRegistry slots. The class holds no identifier values, only references of its own
/// type.
/// </summary>
internal sealed class IdentifierRegistry
{
    internal static IdentifierRegistry UpdateThread;
    internal static IdentifierRegistry InsertTemplate;
    internal static IdentifierRegistry ResolveTemplate;
    internal static IdentifierRegistry MoveParser;
    internal static IdentifierRegistry DefineItem;
}
/// <summary>
/// Sixteen IdentifierTemplate slots, the largest set after the four twenty-field classes.
/// </summary>
internal sealed class IdentifierTemplate
{
    internal static IdentifierTemplate RateOrder;
    internal static IdentifierTemplate CreateOrder;
    internal static IdentifierTemplate ListOrder;
    internal static IdentifierTemplate RateParam;
    internal static IdentifierTemplate RemoveParam;
    internal static IdentifierTemplate DeleteParam;
    internal static IdentifierTemplate ValidateParameter;
    internal static IdentifierTemplate ReadParameter;
    internal static IdentifierTemplate NewParameter;
    internal static IdentifierTemplate ChangeParameter;
    internal static IdentifierTemplate SetParameter;
    internal static IdentifierTemplate StopParameter;
    internal static IdentifierTemplate CountParameter;
    internal static IdentifierTemplate RunParameter;
    internal static IdentifierTemplate LoginCreator;
    internal static IdentifierTemplate SetCreator;
}
internal sealed class IdentifierThread
{
    internal static IdentifierThread RegisterWriter;
}
/// <summary>
/// Two ImporterObject slots, CustomizeParser and AwakeCreator. Neither links to ImporterPredicate
/// or to the other Importer classes.
/// </summary>
internal sealed class ImporterObject
{
    internal static ImporterObject CustomizeParser;
    internal static ImporterObject AwakeCreator;
}
internal sealed class ImporterPredicate
{
    internal static ImporterPredicate VerifyCreator;
}
internal sealed class ImporterRegistry
{
    internal static ImporterRegistry StartObject;
}
internal sealed class ImporterTemplate
{
    internal static ImporterTemplate PublishEvent;
}
internal sealed class ImporterThread
{
    internal static ImporterThread RevertValue;
}
/// <summary>
/// IndexerObject defines no this[] indexer. Its two fields, ManageTemplate and PatchTemplate, are
/// ordinary static references.
/// </summary>
internal sealed class IndexerObject
{
    internal static IndexerObject ManageTemplate;
    internal static IndexerObject PatchTemplate;
}
/// <summary>
/// IndexerPredicate ends the set with one slot, PublishParam, shaped like every other single-field
/// class here.
/// </summary>
internal sealed class IndexerPredicate
{
    internal static IndexerPredicate PublishParam;
}
