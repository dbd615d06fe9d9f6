namespace RuntimeSupport {
}
