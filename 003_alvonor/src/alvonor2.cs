/*
 * Declares a long set of internal sealed classes whose only members are static fields typed as the
 * declaring class itself. None declares a constructor, so each gets the compiler's parameterless
 * one and its instances carry no state. None overrides Equals, so two values of one class compare
 * by reference. Each field starts as null and, being neither readonly nor private, can be read or
 * replaced by any code in the assembly at any time. A class's fields are independent slots:
 * writing one leaves the others as they were.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Concurrent;
using System.Data.SqlClient;

/// <summary>
/// Declared outside any namespace, so code elsewhere in the assembly names AccountRef.CustomizeRef
/// directly, with no using directive.
/// </summary>
internal sealed class AccountRef
{
	internal static AccountRef CustomizeRef;
}

/// <summary>
/// Sealed, so StopSystem can hold only an exact AdapterRef instance or null, never an instance of a
/// derived type.
/// </summary>
internal sealed class AdapterRef
{
	internal static AdapterRef StopSystem;
}

internal sealed class AdvisorRef
{
	internal static AdvisorRef PatchRef;
}

/// <summary>
/// Reading InvokeSystem before any assignment runs no initializer: the class has no static
/// constructor or field initializer, so the read just yields null.
/// </summary>
internal sealed class AlgoRef
{
	internal static AlgoRef InvokeSystem;
}

internal sealed class AttrRef
{
	internal static AttrRef CalcSystem;
}

/// <summary>
/// ListPredicate, PopPredicate, ResetRef and RunSystem may hold one shared AttributeRef or up to
/// four distinct ones. ListPredicate == PopPredicate is true when both hold the same object or both
/// are null, and false when they hold two separately created instances.
/// </summary>
internal sealed class AttributeRef
{
	internal static AttributeRef ListPredicate;

	internal static AttributeRef PopPredicate;

	internal static AttributeRef ResetRef;

	internal static AttributeRef RunSystem;
}

internal sealed class AuthenticationRef
{
	internal static AuthenticationRef InterruptSystem;
}

/// <summary>
/// InitSystem has one value for the whole type, shared by every caller, not one value per BaseRef
/// object created.
/// </summary>
internal sealed class BaseRef
{
	internal static BaseRef InitSystem;
}

internal sealed class BridgeRef
{
	internal static BridgeRef FindRef;
}

internal sealed class CandidateRef
{
	internal static CandidateRef VerifySystem;
}

/// <summary>
/// An object stored in DisableSystem stays reachable through this static field, so the garbage
/// collector keeps it until the field is overwritten or cleared.
/// </summary>
internal sealed class ClassRef
{
	internal static ClassRef DisableSystem;
}

internal sealed class ClientRef
{
	internal static ClientRef SortRef;
}

internal sealed class CodeRef
{
	internal static CodeRef InsertRef;
}

/// <summary>
/// RevertRef accepts only CollectionRef values or null; assigning an instance of another class
/// here, such as CodeRef, fails to compile.
/// </summary>
internal sealed class CollectionRef
{
	internal static CollectionRef RevertRef;
}

internal sealed class ComparatorRef
{
	internal static ComparatorRef LogoutSystem;
}

internal sealed class ConfigRef
{
	internal static ConfigRef ConnectSystem;
}

/// <summary>
/// Eleven slots from RemovePredicate to ResetSystem. CallRef = CalcRef copies the reference, so
/// both then name one object, and a later write to CalcRef leaves CallRef unchanged.
/// </summary>
internal sealed class ConfigurationRef
{
	internal static ConfigurationRef RemovePredicate;

	internal static ConfigurationRef CountPredicate;

	internal static ConfigurationRef FillRef;

	internal static ConfigurationRef CallRef;

	internal static ConfigurationRef CalcRef;

	internal static ConfigurationRef SearchRef;

	internal static ConfigurationRef LoginRef;

	internal static ConfigurationRef PublishRef;

	internal static ConfigurationRef ChangeRef;

	internal static ConfigurationRef AssetSystem;

	internal static ConfigurationRef ResetSystem;
}

/// <summary>
/// ToString is not overridden, so ConnectionRef.ForgotPredicate?.ToString() yields "ConnectionRef"
/// once the field is set, the type name with no namespace prefix, and null while it is unset.
/// </summary>
internal sealed class ConnectionRef
{
	internal static ConnectionRef ForgotPredicate;
}

internal sealed class ConsumerRef
{
	internal static ConsumerRef ValidateSystem;
}

internal sealed class ContainerRef
{
	internal static ContainerRef RunRef;

	internal static ContainerRef ListRef;
}

/// <summary>
/// new ContextRef() succeeds through the compiler's default constructor and allocates an object
/// with no fields of its own to fill.
/// </summary>
internal sealed class ContextRef
{
	internal static ContextRef AddRef;
}

internal sealed class CustomerRef
{
	internal static CustomerRef ReflectPredicate;
}

internal sealed class DatabaseRef
{
	internal static DatabaseRef FillSystem;
}

/// <summary>
/// DisablePredicate, DeletePredicate and ExcludeRef are three separate slots, and all three read
/// null until written.
/// </summary>
internal sealed class DecoratorRef
{
	internal static DecoratorRef DisablePredicate;

	internal static DecoratorRef DeletePredicate;

	internal static DecoratorRef ExcludeRef;
}

internal sealed class DefinitionRef
{
	internal static DefinitionRef IncludeRef;
}

/// <summary>
/// Because ResolveRef, PostSystem and WriteSystem are ordinary non-readonly statics, each can be
/// passed by ref, for example to Interlocked.Exchange, to swap in a new value atomically.
/// </summary>
internal sealed class DescriptorRef
{
	internal static DescriptorRef ResolveRef;

	internal static DescriptorRef PostSystem;

	internal static DescriptorRef WriteSystem;
}

internal sealed class DicRef
{
	internal static DicRef StopRef;
}

internal sealed class DispatcherRef
{
	internal static DispatcherRef RegisterSystem;
}

internal sealed class ErrorRef
{
	internal static ErrorRef PrintSystem;
}

internal sealed class EventRef
{
	internal static EventRef PushSystem;
}

internal sealed class ExceptionRef
{
	internal static ExceptionRef DestroySystem;
}

internal sealed class ExporterRef
{
	internal static ExporterRef ManageRef;
}

internal sealed class ExpressionRef
{
	internal static ExpressionRef UpdateSystem;
}

internal sealed class FacadeRef
{
	internal static FacadeRef ResolvePredicate;

	internal static FacadeRef DisableRef;

	internal static FacadeRef NewSystem;
}

internal sealed class FactoryRef
{
	internal static FactoryRef SearchSystem;
}

internal sealed class FieldRef
{
	internal static FieldRef CustomizePredicate;
}

internal sealed class FilterRef
{
	internal static FilterRef PostRef;

	internal static FilterRef SetupSystem;
}

internal sealed class GetterRef
{
	internal static GetterRef PublishSystem;
}

internal sealed class HelperRef
{
	internal static HelperRef ResetPredicate;
}

internal sealed class IdentifierRef
{
	internal static IdentifierRef TestSystem;
}

/// <summary>
/// With the default GetHashCode, two distinct ImporterRef objects held in VerifyPredicate and
/// VerifyRef count as two keys in a HashSet, while one object stored in both counts as one key.
/// </summary>
internal sealed class ImporterRef
{
	internal static ImporterRef VerifyPredicate;

	internal static ImporterRef QueryPredicate;

	internal static ImporterRef VerifyRef;
}

internal sealed class InfoRef
{
	internal static InfoRef RestartRef;
}

internal sealed class InitializerRef
{
	internal static InitializerRef ComputeRef;
}

internal sealed class InstanceRef
{
	internal static InstanceRef AddSystem;
}

/// <summary>
/// typeof(InterceptorRef).IsSealed is true; PatchPredicate, SortSystem and CreateSystem can each be
/// set or cleared without touching the other two.
/// </summary>
internal sealed class InterceptorRef
{
	internal static InterceptorRef PatchPredicate;

	internal static InterceptorRef SortSystem;

	internal static InterceptorRef CreateSystem;
}

internal sealed class InvocationRef
{
	internal static InvocationRef VisitSystem;
}

internal sealed class IssuerRef
{
	internal static IssuerRef CancelRef;
}

internal sealed class ItemRef
{
	internal static ItemRef CreateRef;
}

/// <summary>
/// Eight slots. Clearing one, e.g. OrderRef = null, drops only that reference, and an object also
/// held by StartRef stays reachable through it.
/// </summary>
internal sealed class IteratorRef
{
	internal static IteratorRef RegisterRef;

	internal static IteratorRef StartRef;

	internal static IteratorRef OrderRef;

	internal static IteratorRef SetSystem;

	internal static IteratorRef ChangeSystem;

	internal static IteratorRef SelectSystem;

	internal static IteratorRef ListSystem;

	internal static IteratorRef CompareSystem;
}

internal sealed class ListenerRef
{
	internal static ListenerRef PrepareSystem;
}

internal sealed class ManagerRef
{
	internal static ManagerRef DefineRef;
}

internal sealed class MapRef
{
	internal static MapRef PopRef;
}

internal sealed class MapperRef
{
	internal static MapperRef DestroyRef;
}

internal sealed class MappingRef
{
	internal static MappingRef AssetRef;
}

/// <summary>
/// ManagePredicate == FlushPredicate holds while both are unset, so equality alone cannot tell
/// whether either has been assigned.
/// </summary>
internal sealed class MessageRef
{
	internal static MessageRef ManagePredicate;

	internal static MessageRef FlushPredicate;
}

internal sealed class MethodRef
{
	internal static MethodRef FindPredicate;
}

internal sealed class ModelRef
{
	internal static ModelRef PrepareRef;
}

/// <summary>
/// Being internal, ObjectRef and its InterruptRef and ConnectRef slots are out of reach of other
/// assemblies unless those are granted InternalsVisibleTo.
/// </summary>
internal sealed class ObjectRef
{
	internal static ObjectRef InterruptRef;

	internal static ObjectRef ConnectRef;
}

internal sealed class ObserverRef
{
	internal static ObserverRef WriteRef;
}

internal sealed class PageRef
{
	internal static PageRef RunPredicate;
}

internal sealed class ParamRef
{
	internal static ParamRef ReadSystem;
}

internal sealed class ParameterRef
{
	internal static ParameterRef ComputePredicate;
}

internal sealed class ParserRef
{
	internal static ParserRef FlushRef;
}

internal sealed class PolicyRef
{
	internal static PolicyRef StartSystem;
}

internal sealed class PoolRef
{
	internal static PoolRef ViewRef;
}

internal sealed class PredicateRef
{
	internal static PredicateRef DefinePredicate;

	internal static PredicateRef OrderPredicate;

	internal static PredicateRef CallSystem;
}

internal sealed class PrinterRef
{
	internal static PrinterRef CancelPredicate;
}

internal sealed class ProccesorRef
{
	internal static ProccesorRef CalculateRef;

	internal static ProccesorRef ReadRef;
}

internal sealed class ProcessRef
{
	internal static ProcessRef AwakeSystem;
}

internal sealed class ProducerRef
{
	internal static ProducerRef LogoutPredicate;
}

internal sealed class ProductRef
{
	internal static ProductRef RateRef;
}

internal sealed class PropertyRef
{
	internal static PropertyRef RateSystem;
}

internal sealed class PrototypeRef
{
	internal static PrototypeRef EnableSystem;
}

internal sealed class PublisherRef
{
	internal static PublisherRef ConcatRef;
}

internal sealed class QueueRef
{
	internal static QueueRef InitRef;

	internal static QueueRef TestRef;
}

internal sealed class RecordRef
{
	internal static RecordRef PushRef;

	internal static RecordRef SelectRef;

	internal static RecordRef InsertSystem;
}

internal sealed class RefRef
{
	internal static RefRef TestPredicate;
}

internal sealed class RegRef
{
	internal static RegRef RevertPredicate;
}

internal sealed class RegistryRef
{
	internal static RegistryRef DeleteRef;
}

internal sealed class ReponseRef
{
	internal static ReponseRef CloneSystem;
}

internal sealed class RepositoryRef
{
	internal static RepositoryRef UpdateRef;
}

internal sealed class RequestRef
{
	internal static RequestRef SetupRef;
}

internal sealed class ResolverRef
{
	internal static ResolverRef RestartPredicate;
}

internal sealed class RoleRef
{
	internal static RoleRef CloneRef;

	internal static RoleRef PatchSystem;
}

internal sealed class RuleRef
{
	internal static RuleRef ViewSystem;
}

internal sealed class SerializerRef
{
	internal static SerializerRef AssetPredicate;
}

internal sealed class ServerRef
{
	internal static ServerRef InvokeRef;
}

internal sealed class ServiceRef
{
	internal static ServiceRef ComputeSystem;
}

internal sealed class SetterRef
{
	internal static SetterRef ExcludePredicate;

	internal static SetterRef CheckPredicate;
}

internal sealed class SingletonRef
{
	internal static SingletonRef SetupPredicate;
}

internal sealed class SpecificationRef
{
	internal static SpecificationRef EnableRef;
}

internal sealed class StateRef
{
	internal static StateRef ValidateRef;
}

internal sealed class StatusRef
{
	internal static StatusRef RemoveRef;

	internal static StatusRef InstantiateSystem;

	internal static StatusRef ConcatSystem;
}

internal sealed class StrategyRef
{
	internal static StrategyRef IncludePredicate;

	internal static StrategyRef GetSystem;

	internal static StrategyRef DefineSystem;
}

internal sealed class StructRef
{
	internal static StructRef UpdatePredicate;

	internal static StructRef LogoutRef;

	internal static StructRef CompareRef;
}

internal sealed class StubRef
{
	internal static StubRef ExcludeSystem;
}

/// <summary>
/// Nine slots from SelectPredicate to MoveSystem; each stays null until some assignment in the
/// assembly fills it.
/// </summary>
internal sealed class SystemRef
{
	internal static SystemRef SelectPredicate;

	internal static SystemRef RatePredicate;

	internal static SystemRef ComparePredicate;

	internal static SystemRef MapPredicate;

	internal static SystemRef CollectRef;

	internal static SystemRef CheckRef;

	internal static SystemRef CountRef;

	internal static SystemRef CalculateSystem;

	internal static SystemRef MoveSystem;
}

internal sealed class TagRef
{
	internal static TagRef MoveRef;
}

/// <summary>
/// LoginSystem and CustomizeSystem are static, so reading them needs no TaskRef instance:
/// TaskRef.LoginSystem is the whole access path.
/// </summary>
internal sealed class TaskRef
{
	internal static TaskRef LoginSystem;

	internal static TaskRef CustomizeSystem;
}

internal sealed class TemplateRef
{
	internal static TemplateRef OrderSystem;
}

internal sealed class TestsRef
{
	internal static TestsRef SetRef;
}

internal sealed class ThreadRef
{
	internal static ThreadRef ReflectSystem;
}

internal sealed class TokenRef
{
	internal static TokenRef PopSystem;
}

internal sealed class TokenizerRef
{
	internal static TokenizerRef PrintRef;
}

internal sealed class UtilsRef
{
	internal static UtilsRef QueryRef;
}

internal sealed class ValRef
{
	internal static ValRef ReflectRef;
}

internal sealed class ValueRef
{
	internal static ValueRef CollectSystem;
}

internal sealed class VisitorRef
{
	internal static VisitorRef FindSystem;
}

internal sealed class WatcherRef
{
	internal static WatcherRef ForgotRef;
}

internal sealed class WorkerRef
{
	internal static WorkerRef VisitRef;
}

internal sealed class WrapperRef
{
	internal static WrapperRef InstantiateRef;
}

/// <summary>
/// ViewPredicate, NewRef and AwakeRef can hold three distinct WriterRef objects. Because the class
/// has no instance members, those objects differ only by identity.
/// </summary>
internal sealed class WriterRef
{
	internal static WriterRef ViewPredicate;

	internal static WriterRef NewRef;

	internal static WriterRef AwakeRef;
}
