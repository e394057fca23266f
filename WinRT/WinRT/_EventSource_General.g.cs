namespace WinRT
{
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Windows_Storage_Provider_CachedFileUpdaterUI__object_ : global::WinRT.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object>>
    {
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object> del) => global::ABI.Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object>.CreateMarshaler2(del);
        protected override global::WinRT.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object>>.State CreateEventState() => new EventState(_obj.ThisPtr, _index);
        private sealed class EventState : global::WinRT.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object>>.State
        {
            public EventState(nint obj, int index) : base(obj, index) { }
            protected override global::System.Delegate GetEventInvoke() => new global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object>((sender, args) =>
            {
                var __this = (global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, object>)del; if (__this is null) return; __this.Invoke(sender, args);
            });
        }
    }
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Windows_Storage_Provider_CachedFileUpdaterUI__global__Windows_Storage_Provider_FileUpdateRequestedEventArgs_ : global::WinRT.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>>
    {
        protected override global::WinRT.ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs> del) => global::ABI.Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>.CreateMarshaler2(del);
        protected override global::WinRT.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>>.State CreateEventState() => new EventState(_obj.ThisPtr, _index);
        private sealed class EventState : global::WinRT.EventSource<global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>>.State
        {
            public EventState(nint obj, int index) : base(obj, index) { }
            protected override global::System.Delegate GetEventInvoke() => new global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>((sender, args) =>
            {
                var __this = (global::Windows.Foundation.TypedEventHandler<global::Windows.Storage.Provider.CachedFileUpdaterUI, global::Windows.Storage.Provider.FileUpdateRequestedEventArgs>)del; if (__this is null) return; __this.Invoke(sender, args);
            });
        }
    }
}
